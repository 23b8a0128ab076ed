/*
 * Subject record that extends DBField with five text fields, can be built from an id and a name,
 * and uses its name as its string form.
 */
using System.Data;// IDbCommand

using System.Collections;//Hashtable


using System.Diagnostics;//命令行类FileVersionInfo

using System.Text;//ASCII拆分拼接字符串



using System.Windows.Forms;

using System.Drawing;//还有这个,改变图像

using System.Drawing.Printing;//打印类

using System.Collections.Generic;//容纳动态数组类型的

using System.Globalization;//用来管理语言环境





using Microsoft.Win32;//使用注册表类

using ValdaLor.Code;


namespace SubjectData
{
    class SubjectRecord:ValdaLor.Code.DBField
    {
        /// <summary>
        /// Each text field starts as an empty string rather than null.
        /// </summary>
        public string NoteText="";
        public string CommentText="";
        public string RemarkText="";
        public string TagText="";
       public string LabelText="";

     public SubjectRecord()
        {
        }
        /// <summary>
        /// SubID and SubName are inherited from DBField; the five text fields keep their empty
        /// defaults.
        /// </summary>
        public SubjectRecord(int c, string e)
        {
            this.SubID = c;
            this.SubName = e;
        }

    public override string ToString()
    {
        return this.SubName;
    }
    }
}

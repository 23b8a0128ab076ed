using System;
using System.Collections.Generic;

namespace ValdaLor.Forms
{
    /// <summary>
    /// Kind of value a spreadsheet column holds.
    /// </summary>
    public enum ExcelDataType
    {
        String,
        Date
    }

    /// <summary>
    /// What the import did with one row.
    /// </summary>
    public enum AddDBResult
    {
        Insert,
        Update,
        Fail,
        Ignored
    }

    /// <summary>
    /// One column of an import: its title, whether it may be left empty, a note shown to the
    /// user, an optional translator for the cell text, the value kind and a default value.
    /// </summary>
    public class ExcelField
    {
        public string Title;
        public bool AllowEmpty;
        public string Note;
        public Func<string, object> Translator;
        public ExcelDataType DataType;
        public string DefaultValue;

        public ExcelField(string title, bool allowEmpty, string note, Func<string, object> translator, ExcelDataType dataType, string defaultValue)
        {
            this.Title = title;
            this.AllowEmpty = allowEmpty;
            this.Note = note;
            this.Translator = translator;
            this.DataType = dataType;
            this.DefaultValue = defaultValue;
        }
    }

    /// <summary>
    /// One spreadsheet row read by the wizard. Values follow the order of ExcelData.Fields; the
    /// import callback sets AddResult, and Desc when the row failed.
    /// </summary>
    public class ExcelRow
    {
        public object[] Values;
        public bool IsValid;
        public AddDBResult AddResult;
        public string Desc;
    }

    /// <summary>
    /// Everything an import wizard needs: a two-row sample table with one column per field, the
    /// fields, and the callback that writes the rows to the database. The callback gets the rows
    /// and whether existing records are overwritten.
    /// </summary>
    public class ExcelData
    {
        public string[,] Sample;
        public List<ExcelField> Fields = new List<ExcelField>();
        public Func<List<ExcelRow>, bool, bool> AddToDB;

        public ExcelData(string[,] sample, Func<List<ExcelRow>, bool, bool> addToDB)
        {
            this.Sample = sample;
            this.AddToDB = addToDB;
        }
    }
}

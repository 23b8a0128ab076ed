// Not yet joined: the wizard steps (choose the file, match the columns, import) come in a later issue.
namespace ValdaLor.Forms
{
    public class ExcelImportWizardForm : LocalForm
    {
        private ExcelData excelData;

        public ExcelImportWizardForm(ExcelData excelData)
        {
            this.excelData = excelData;
            this.Text = "ورود اطلاعات از اکسل";
        }
    }
}

// A placeholder with its caller's constructor: nothing opens its launcher, whose columns and
// statements are hidden text (README, "Blocked by hidden SQL or text": the Excel import).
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

// Not yet joined: these forms are placeholders with their callers' constructors; a later issue makes them work.
using System.Collections.Generic;
using ValdaLor.Code;

namespace ValdaLor.Forms
{
    public class SMSSendingForm : LocalForm
    {
        public SMSSendingForm(List<SMSMessage> messages)
        {
            this.Text = "ارسال پیامک";
        }
    }

    public class SMSGroupSendForm : LocalForm
    {
        public SMSGroupSendForm()
        {
            this.Text = "ارسال گروهی پیامک";
        }
    }
}

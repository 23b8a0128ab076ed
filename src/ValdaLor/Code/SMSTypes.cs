namespace ValdaLor.Code
{
    /// <summary>
    /// A part of the program that can send an SMS. SMS.ReadDB fills AutoSend and Text from the
    /// saved settings.
    /// </summary>
    public class SMSSection
    {
        public int ID { get; set; }

        public string Title { get; set; }

        public string Text { get; set; }

        public bool AutoSend { get; set; }

        /// <summary>
        /// Indexes into SMS.SMSKeywords, matched in order with the fields passed to
        /// SMS.SendSectionSMS.
        /// </summary>
        public int[] Keywords { get; set; } = new int[0];

        public SMSSection(int id, string title, string text)
        {
            this.ID = id;
            this.Title = title;
            this.Text = text;
        }

        public override string ToString()
        {
            return Title;
        }
    }

    /// <summary>
    /// An SMS provider. SendPattern is a format string taking the sender number, receiver, text,
    /// user name, password and API key; ResultFunction is C# source compiled by SMS.CreateFunction.
    /// </summary>
    public class SMSPanel
    {
        public int ID;
        public int Type;
        public string Provider = "";
        public string RegisterLink = "";
        public string LogoLink = "";
        public string Separator = "";
        public string SendPattern = "";
        public string ResultFunction = "";

        public override string ToString()
        {
            return Provider;
        }
    }

    public enum SMSDataType
    {
        String,
        Date,
        Time,
        Money,
        Number
    }

    /// <summary>
    /// One message waiting to be sent.
    /// </summary>
    public class SMSMessage
    {
        public string Mobile { get; set; }

        public string Name { get; set; }

        public string Text { get; set; }

        public SMSMessage(string mobile, string name, string text)
        {
            this.Mobile = mobile;
            this.Name = name;
            this.Text = text;
        }
    }
}

/*
 * Builds a printable document for the record whose id is passed to the constructor and shows it in
 * an embedded web browser. The sender details come from DisplayData and the receiver details are
 * read from the database. Picking a paper size or toggling the logo check box rebuilds the
 * document. The first build happens when the Load handler sets the paper size index, which raises
 * SelectedIndexChanged. Toolbar buttons and Ctrl shortcuts pass the loaded page to the browser's
 * print, preview and page setup dialogs, or to a PDF export.
 */
namespace EasyAsset.Factor
{
  using ValdaLor.Classes;
  using ValdaLor.Controls;
  using ValdaLor.Forms;
  using AssetManager.Setup;
  using Strings;
  using System;
  using System.ComponentModel;
  using System.Data.Common;
  using System.Data.OleDb;
  using System.Drawing;
  using System.Resources;
  using System.Text;
  using System.Windows.Forms;
  using static ValdaLor.Code.Utils;

  /// <summary>PostPrintFrom form.</summary>
  public class PostPrintFrom : LocalForm
  {
    /// <summary>
    /// Record id used by BuildDocument's query. It is set once in the constructor and never
    /// changed.
    /// </summary>
    private int factorId;

    private IContainer components;

    private ToolStripButton previewButton;

    private WebBrowser webBrowser;

    private ToolStripButton printButton;

    private ToolStripButton pageSetupButton;

    private ToolStrip toolStrip;

    private ToolStripSeparator separator1;

    private ToolStripComboBox paperSizeComboBox;

    private ToolStripButton pdfButton;

    private ToolStripSeparator separator2;

    private ToolStripCheckBox showLogoCheckBox;

    /// <summary>Initializes a new instance of the <see cref="PostPrintFrom"/> class.
    /// </summary>
    /// <param name="id">id</param>
    public PostPrintFrom(int id)
    {
      this.InitializeComponent();
      ControlTools.SetFormFont(this);
      // Only stored here. No query runs until a paper size or logo event calls BuildDocument.
      this.factorId = id;
    }

    private void PostPrintFrom_Load(object sender, EventArgs e)
    {
      // PaperSize 1 selects index 1, which BuildDocument treats as the A5 layout, and 2 selects
      // index 0, the A4 default. Any other value leaves SelectedIndex at -1, so nothing is built
      // and the PDF button reports an error until the user picks a size or toggles the logo.
      if (DisplayData.PaperSize == 1)
      {
        paperSizeComboBox.SelectedIndex = 1;
      }
      else if (DisplayData.PaperSize == 2)
      {
        paperSizeComboBox.SelectedIndex = 0;
      }
      // Subscribed here instead of in InitializeComponent, so these shortcuts work only once the
      // form has loaded.
      webBrowser.PreviewKeyDown += new PreviewKeyDownEventHandler(WebBrowser_PreviewKeyDown);
    }

    private void WebBrowser_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
    {
      // Escape closes the form and returns at once, so no other shortcut is checked.
      if (e.KeyCode == Keys.Escape)
      {
        base.Close();
        return;
      }
      if (((e.Control && e.KeyCode == Keys.P)))
      {
       webBrowser.ShowPrintDialog();
      }
      else if (((e.Control && e.KeyCode == Keys.Q)))
      {
       webBrowser.ShowPrintPreviewDialog();
      }
      else if (((e.Control && e.KeyCode == Keys.T))) 
      {                
        // Ctrl+T reuses the PDF handler, including its empty-document check. The key arguments can
        // be passed because PreviewKeyDownEventArgs derives from EventArgs.
        PdfButton_Click(sender, e);
      }
    }    
    

    private void PrintButton_Click(object sender, EventArgs e)
    {
      webBrowser.ShowPrintDialog();
    }

    private void PreviewButton_Click(object sender, EventArgs e)
    {
      webBrowser.ShowPrintPreviewDialog();
    }

    private void PageSetupButton_Click(object sender, EventArgs e)
    {
      webBrowser.ShowPageSetupDialog();
    }

    private void PaperSizeComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      BuildDocument();
    }

    private void PdfButton_Click(object sender, EventArgs e)
    {
      // Empty text means BuildDocument has not run yet, so an error box is shown instead of
      // exporting.
      if (webBrowser.DocumentText == "")
      {
        ValdaLor.Controls.MessageBoxFa.Show(StringTable.DecodeString(-1866401310 ^ -1866161516), StringTable.DecodeString(unchecked(1358607290 + 1891933152) ^ -1044432960), ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Error);
        return;
      }
      ValdaLor.Code.Utils.ExportPdf(webBrowser);
    }

    private void BuildDocument()
    {      
      // The A4 defaults are fonts 3 and 4 with LogoSizeA4. Only index 1 switches to fonts 8 and 9
      // and LogoSizeA5, so index 0 and -1 both give the A4 layout.
      string logoSize = DisplayData.LogoSizeA4;
      Font titleFont = DisplayData.Fonts[3];
      Font bodyFont = DisplayData.Fonts[4];
      if (paperSizeComboBox.SelectedIndex == 1)
      {
        titleFont = DisplayData.Fonts[8];
        bodyFont = DisplayData.Fonts[9];
        logoSize = DisplayData.LogoSizeA5;
      }
      string senderText = "";
      // The name is always added. Address, postal code and phone are appended only when non-empty,
      // each wrapped in its own fixed fragments.
      senderText = senderText + StringTable.DecodeString(-489308932 ^ -488818180) + DisplayData.NameText + StringTable.DecodeString(unchecked(-(-403850366)) ^ 403890226);
      if (DisplayData.AddressText != "")
      {
        senderText = senderText + StringTable.DecodeString(1604813102 ^ 1605305376) + DisplayData.AddressText + StringTable.DecodeString(1009080496 >> 6 ^ 15741230);
      }
      if (DisplayData.PostalCodeText != "")
      {
        senderText = senderText + StringTable.DecodeString(791183004 ^ 790690690) + DisplayData.PostalCodeText + StringTable.DecodeString(-1213667299 ^ -1213707183);
      }
      if (DisplayData.TelText != "")
      {
        senderText = senderText + StringTable.DecodeString(791183004 ^ 790690728) + DisplayData.TelText;
      }
      string receiverText = "";
      ValdaLor.Code.Utils.OpenConnection();
      // The query text depends on SelectedSoftware, with Order using a different statement. In
      // both cases the numeric id is appended to the end as text.
      var cmd = StringTable.DecodeString(-2063578126 ^ -1732068669 ^ 499807349) + this.factorId.ToString();
      if (AppSettings.SelectedSoftware == Constants.Softwares.Order)
      {
        cmd = StringTable.DecodeString(819603054 << 1 ^ 1639761122) + this.factorId.ToString();
      }
      var reader = new OleDbCommand(cmd, Persistence.DatabaseHelper.Connection).ExecuteReader();
      // Only the first row is read. With no matching row, receiverText stays empty and the
      // receiver block is printed with no details.
      if (reader.HasRows)
      {
        reader.Read();
        var name = reader[StringTable.DecodeString(84961653 ^ 85055519)].ToString();
        // When this column has a value, it is put before the name with a separator between them.
        if (reader[StringTable.DecodeString(1124414456 ^ 1124478776)].ToString() != "")
        {
          name = reader[StringTable.DecodeString(337340639 >> 5 ^ 10733446)].ToString() + StringTable.DecodeString(-332239393 << 6 ^ 211509130) + name;
        }
        var address = "";
        // The address takes, in order: two columns joined by a separator when both are non-empty,
        // otherwise the first non-empty of two single columns. Failing all three, it stays empty
        // and is left out below.
        if (reader[StringTable.DecodeString(-160822471 ^ -160908455)].ToString() != "" && reader[StringTable.DecodeString(-160561836 ^ -160451362)].ToString() != "")
        {
          address = reader[StringTable.DecodeString(-423195050 ^ -423346634)].ToString() + StringTable.DecodeString(unchecked(977485017 - 871004001) ^ 106541968) + reader[StringTable.DecodeString(-341752350 ^ -341773208)].ToString();
        }
        else if (reader[StringTable.DecodeString(unchecked(682772262 - -1880977524) ^ -1731393542)].ToString() != "")
        {
          address = reader[StringTable.DecodeString(-526662689 ^ -526814273)].ToString();
        }
        else if (reader[StringTable.DecodeString(-1213667299 ^ -1213638249)].ToString() != "")
        {
          address = reader[StringTable.DecodeString(-579774131 ^ -579802937)].ToString();
        }
        receiverText = unchecked(receiverText + StringTable.DecodeString(-(1149491805) ^ -1149984605) + name + StringTable.DecodeString(-545646621 - 1229049632 ^ -1774654321));
        if (reader[StringTable.DecodeString(-1286694778 ^ -1286854624)].ToString() != "")
        {
          receiverText = receiverText + StringTable.DecodeString(1157187321 ^ 1156695031) + reader[StringTable.DecodeString(unchecked(1387273218 + -1884171754) ^ -496804162)].ToString() + StringTable.DecodeString(173215339 ^ 173255207);
        }
        if (reader[StringTable.DecodeString(1528483028 << 6 ^ -961444850)].ToString() != "")
        {
          receiverText = receiverText + StringTable.DecodeString(-1716330617 ^ -1715840359) + reader[StringTable.DecodeString(-1351549043 ^ -1351463293)].ToString() + StringTable.DecodeString(289490046 ^ 289529906);
        }
        if (address != "")
        {
          receiverText = receiverText + StringTable.DecodeString(84961653 ^ 85519425) + address;
        }
      }
      // The reader is closed before the connection so the shared connection is free for later
      // calls.
      reader.Close();
      Persistence.DatabaseHelper.Connection.Close();
      // When the logo is shown, these two fragments surround the sender text. The second one
      // embeds the chosen logo size and the application directory path.
      var logoStart = StringTable.DecodeString(-515668498 ^ -515174742);
      var logoHtml = StringTable.DecodeString(-901723481 ^ -1102574671 ^ 1946176202) + logoSize + StringTable.DecodeString(-515668498 ^ -515693728) + AppSettings.AppDirectory + StringTable.DecodeString(unchecked(585738238 - -902280689) ^ 1488572875);
      var str = new StringBuilder();
      str.Append(StringTable.DecodeString(1596598874 ^ 1596635058));
      str.Append(StringTable.DecodeString(1290300243 ^ -443054186 ^ -1451274773));
      // Section titles use titleFont. Body text goes through ConvertDisplayNumber before ApplyFont
      // gives it bodyFont.
      str.Append(StringTable.DecodeString(~397402373 ^ -396848484) + ReceiptPrinting.ReceiptPrinter.ApplyFont(titleFont, StringTable.DecodeString(1874250152 >> 4 ^ 116646014)) + StringTable.DecodeString(1914569522 ^ 1914081220));
      if (showLogoCheckBox.Checked)
      {
        str.Append(logoStart);
      }
      str.Append(ReceiptPrinting.ReceiptPrinter.ApplyFont(bodyFont, PersianCalendarUtils.PersianDateConverter.ConvertDisplayNumber(senderText)));
      if (showLogoCheckBox.Checked)
      {
        str.Append(logoHtml);
      }
      str.Append(StringTable.DecodeString(-549369530 ^ -548813750));
      str.Append(StringTable.DecodeString(1897361388 ^ 1897915274) + ReceiptPrinting.ReceiptPrinter.ApplyFont(titleFont, StringTable.DecodeString(unchecked(-(-1942761455)) ^ 1942266589)) + StringTable.DecodeString(-868877993 ^ -868387423));
      str.Append(ReceiptPrinting.ReceiptPrinter.ApplyFont(bodyFont, PersianCalendarUtils.PersianDateConverter.ConvertDisplayNumber(receiverText)));
      str.Append(StringTable.DecodeString(1897361388 ^ 1897915054));
      str.Append(StringTable.DecodeString(unchecked(-51370709 + 551176686) ^ 499838007));
      // Setting DocumentText replaces the whole page, so each rebuild runs the query again and
      // renders from scratch.
      webBrowser.DocumentText = str.ToString();
    }

    private void ShowLogoCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      // Rebuilds the page so the logo fragments are added or dropped to match the new check state.
      BuildDocument();
    }

    protected override void Dispose(bool disposing)
    {
      // Designer components are released only on explicit disposal, not when called from a
      // finalizer.
      if (disposing && this.components != null)
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Creates and wires the toolbar and browser. The paper combo gets exactly two items, matching
    /// indexes 0 and 1 above, and the logo box starts unchecked, so the first document has no logo.
    /// </summary>
    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(PostPrintFrom));
      this.webBrowser = new WebBrowser();
      this.toolStrip = new ToolStrip();
      this.printButton = new ToolStripButton();
      this.previewButton = new ToolStripButton();
      this.pageSetupButton = new ToolStripButton();
      this.separator1 = new ToolStripSeparator();
      this.paperSizeComboBox = new ToolStripComboBox();
      this.pdfButton = new ToolStripButton();
      this.separator2 = new ToolStripSeparator();
      this.showLogoCheckBox = new ToolStripCheckBox();
      this.toolStrip.SuspendLayout();
      base.SuspendLayout();
      this.webBrowser.Dock = DockStyle.Fill;
      this.webBrowser.Location = new Point(0, 25);
      this.webBrowser.MinimumSize = new Size(20, 20);
      this.webBrowser.Name = StringTable.DecodeString(-1016612450 ^ -1016619222);
      this.webBrowser.Size = new Size(584, 386);
      this.webBrowser.TabIndex = 6;
      this.toolStrip.Font = new Font(StringTable.DecodeString(~-384261936 ^ 384261191), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
      this.toolStrip.Items.AddRange(new ToolStripItem[]{this.printButton, this.previewButton, this.pageSetupButton, this.separator1, this.paperSizeComboBox, this.pdfButton, this.separator2, this.showLogoCheckBox});
      this.toolStrip.Location = new Point(0, 0);
      this.toolStrip.Name = StringTable.DecodeString(-949906021 ^ -949940903);
      this.toolStrip.Size = new Size(584, 25);
      this.toolStrip.TabIndex = 5;
      this.toolStrip.Text = StringTable.DecodeString(466087154 << 5 ^ 2029848194);
      this.printButton.Image = EasyAsset.Properties.Resources.Print_16;
      this.printButton.ImageTransparentColor = Color.Magenta;
      this.printButton.Name = StringTable.DecodeString(466087154 << 5 ^ 2029543378);
      this.printButton.Size = new Size(49, 22);
      this.printButton.Text = StringTable.DecodeString(-901723481 ^ -1102574671 ^ 1947009192);
      this.printButton.ToolTipText = StringTable.DecodeString(-1690723218 ^ -1690542682);
      this.printButton.Click += new EventHandler(PrintButton_Click);
      this.previewButton.Image = EasyAsset.Properties.Resources.PrintPreview_16;
      this.previewButton.ImageTransparentColor = Color.Magenta;
      this.previewButton.Name = StringTable.DecodeString(1579497810 ^ 1579236356);
      this.previewButton.Size = new Size(87, 22);
      this.previewButton.Text = StringTable.DecodeString(1124414456 ^ 1124135452);
      this.previewButton.ToolTipText = StringTable.DecodeString(312966088 ^ 312654386);
      this.previewButton.Click += new EventHandler(PreviewButton_Click);
      this.pageSetupButton.Image = EasyAsset.Properties.Resources.PrintSetup_16;
      this.pageSetupButton.ImageTransparentColor = Color.Magenta;
      this.pageSetupButton.Name = StringTable.DecodeString(-1690723218 ^ -1690461986);
      this.pageSetupButton.Size = new Size(101, 22);
      this.pageSetupButton.Text = StringTable.DecodeString(-489308932 ^ -489652514);
      this.pageSetupButton.Click += new EventHandler(PageSetupButton_Click);
      this.separator1.Name = StringTable.DecodeString(137152807 ^ 136875083);
      this.separator1.Size = new Size(6, 25);
      this.paperSizeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
      this.paperSizeComboBox.FlatStyle = FlatStyle.Standard;
      this.paperSizeComboBox.Font = new Font(StringTable.DecodeString(541631300 ^ 541630508), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
      this.paperSizeComboBox.Items.AddRange(new object[]{StringTable.DecodeString(-1286694778 ^ -1286685544), StringTable.DecodeString(-1716330617 ^ -1716323999)});
      this.paperSizeComboBox.Name = StringTable.DecodeString(579874084 ^ 580251418);
      this.paperSizeComboBox.Size = new Size(100, 25);
      this.paperSizeComboBox.SelectedIndexChanged += new EventHandler(PaperSizeComboBox_SelectedIndexChanged);
      this.pdfButton.Image = EasyAsset.Properties.Resources.Pdf_16;
      this.pdfButton.ImageTransparentColor = Color.Magenta;
      this.pdfButton.Name = StringTable.DecodeString(unchecked(-(-1972509237)) ^ 1972772773);
      this.pdfButton.Size = new Size(92, 22);
      this.pdfButton.Text = StringTable.DecodeString(1686002491 << 5 ^ -1882282572);
      this.pdfButton.ToolTipText = StringTable.DecodeString(137152807 ^ 136907735);
      this.pdfButton.Click += new EventHandler(PdfButton_Click);
      this.separator2.Name = StringTable.DecodeString(-332239393 << 6 ^ 211655238);
      this.separator2.Size = new Size(6, 25);
      this.showLogoCheckBox.BackColor = Color.Transparent;
      this.showLogoCheckBox.Checked = false;
      this.showLogoCheckBox.CheckState = CheckState.Unchecked;
      this.showLogoCheckBox.Font = new Font(StringTable.DecodeString(-489308932 ^ -489308268), 9f);
      this.showLogoCheckBox.Name = StringTable.DecodeString(-1286694778 ^ -1287252518);
      this.showLogoCheckBox.Size = new Size(45, 22);
      this.showLogoCheckBox.Text = StringTable.DecodeString(1145250158 ^ 1145127412);
      this.showLogoCheckBox.CheckedChanged += new EventHandler(ShowLogoCheckBox_CheckedChanged);
      base.AutoScaleDimensions = new SizeF(6f, 13f);
      base.AutoScaleMode = AutoScaleMode.Font;
      base.ClientSize = new Size(584, 411);
      base.Controls.Add(this.webBrowser);
      base.Controls.Add(this.toolStrip);
      base.Icon = (Icon)resources.GetObject(StringTable.DecodeString(1914569522 ^ 1914605204));
      base.Name = StringTable.DecodeString(unchecked(-994267515 + -1483941098) ^ 1816200437);
      this.Text = StringTable.DecodeString(unchecked(-(1149491805)) ^ -1149982673);
      base.Load += new EventHandler(PostPrintFrom_Load);
      this.toolStrip.ResumeLayout(false);
      this.toolStrip.PerformLayout();
      base.ResumeLayout(false);
      base.PerformLayout();
    }

  }

}

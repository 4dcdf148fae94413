/*
 * A settings dialog that edits application options stored in a Config and talks to the measuring
 * device through a shared Link. On load it subscribes to the link, asks the device for its
 * settings, and fills the form; replies arrive through L_StringReceived, which either logs them to
 * the console tab or routes each named parameter into its text box. Service actions, calibration
 * writes, label upload and the manual console are gated by a password whose hash is kept in
 * bUnlock.Tag and compared to Config.Hash. Closing the form clears manual mode and detaches both
 * handlers.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using WSMeter.Link;
using Extension.Parameter;
using XMLFile;
using WSMeter.LabelConfig;

namespace WSMeter
{
    class fSettings : Form
    {
        /// <summary>
        /// Armed by bFind_Click and cleared by the first device-found event, so only the first
        /// reply to a search fills the IP box.
        /// </summary>
        private Boolean Find;
        /// <summary>
        /// Set once a PRINTER line arrives; it is read only when the unlock button is pressed, so a
        /// later PRINTER reply needs another unlock to enable the label group.
        /// </summary>
        private Boolean Printer;
        /// <summary>
        /// Link shared with the rest of the program; this form only subscribes while it is open.
        /// </summary>
        private Link.Link mL;
        private Config mC;
        /// <summary>
        /// Connection state captured by CheckConnection at load time; it is not refreshed if the
        /// link connects or drops later.
        /// </summary>
        private Boolean DeviceSettings;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cbPorts;
        private System.Windows.Forms.Label lPort;
        private System.Windows.Forms.GroupBox gUserValues;
        private System.Windows.Forms.Label lUser3;
        private System.Windows.Forms.Label lUser2;
        private System.Windows.Forms.TextBox tUser3;
        private System.Windows.Forms.TextBox tUser2;
        private System.Windows.Forms.Label lUser1;
        private System.Windows.Forms.TextBox tUser1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tCSVDir;
        private System.Windows.Forms.Button bSave;
        private System.Windows.Forms.Button bCancel;
        private System.Windows.Forms.TextBox tDevIP;
        private System.Windows.Forms.Label lDevIP;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button bFind;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TabControl tPages;
        private System.Windows.Forms.TabPage tUser;
        private System.Windows.Forms.TabPage tService;
        private System.Windows.Forms.GroupBox gbService;
        private System.Windows.Forms.Button bSwitchService;
        private System.Windows.Forms.Button bZeroTable;
        private System.Windows.Forms.Button bUnlock;
        private System.Windows.Forms.TextBox tPassword;
        private System.Windows.Forms.GroupBox gbVolume;
        private System.Windows.Forms.Label lKgM3;
        private System.Windows.Forms.TextBox tVolWeight;
        private System.Windows.Forms.GroupBox gbScaleCal;
        private System.Windows.Forms.Label lMultiply;
        private System.Windows.Forms.Label lTare;
        private System.Windows.Forms.TextBox tMultiply;
        private System.Windows.Forms.TextBox tTare;
        private System.Windows.Forms.TabPage tService2;
        private System.Windows.Forms.GroupBox gbUZMul;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tKZ;
        private System.Windows.Forms.TextBox tKY;
        private System.Windows.Forms.TextBox tKX;
        private System.Windows.Forms.GroupBox gbTable;
        private System.Windows.Forms.Label lHeight;
        private System.Windows.Forms.Label lWidth;
        private System.Windows.Forms.Label lLength;
        private System.Windows.Forms.TextBox tHeight;
        private System.Windows.Forms.TextBox tWidth;
        private System.Windows.Forms.TextBox tLength;
        private System.Windows.Forms.TabPage tConsole;
        private System.Windows.Forms.Button bSend;
        private System.Windows.Forms.TextBox tSend;
        private System.Windows.Forms.RichTextBox rtConsole;
        private System.Windows.Forms.CheckBox ckManual;
        private Network.Control.NetworkComboBox cbNetwork;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button bSaveCalData;
        private System.Windows.Forms.TabPage tPrinter;
        private System.Windows.Forms.GroupBox gbLabelParams;
        private System.Windows.Forms.Button bSendLabel;
        private System.Windows.Forms.ComboBox cbLabel;
        private System.Windows.Forms.Label lLabelStatus;
        private System.Windows.Forms.Label lVersion;
        private System.Windows.Forms.Button bRecvLabel;
        private System.Windows.Forms.CheckBox ckAutosave;

        /// <summary>
        /// Only stores the link and config; handlers are attached in fSettings_Load, so nothing is
        /// received before the form loads.
        /// </summary>
        public fSettings(Link.Link L, Config C)
        {
            InitializeComponent();

            mL = L;
            mC = C;
        }

        /// <summary>
        /// May be raised off the UI thread, so the text box is written through BeginInvoke.
        /// </summary>
        void fSettings_onDeviceFound(object sender, Link.IPEventArgs e)
        {
            if (Find)
            {
                Find = false;

                this.BeginInvoke(new MethodInvoker(() =>
                {
                    tDevIP.Text = e.IP.ToString();
                }));
            }
        }

        /// <summary>
        /// Disables the device parameter boxes and service buttons when the link is down; unlocking
        /// enables the surrounding group boxes but not these inner controls.
        /// </summary>
        private void CheckConnection()
        {
            DeviceSettings = mL.IsConnected;

            tLength.Enabled = DeviceSettings;
            tWidth.Enabled = DeviceSettings;
            tVolWeight.Enabled = DeviceSettings;
            tHeight.Enabled = DeviceSettings;
            tMultiply.Enabled = DeviceSettings;
            tTare.Enabled = DeviceSettings;

            tKX.Enabled = DeviceSettings;
            tKY.Enabled = DeviceSettings;
            tKZ.Enabled = DeviceSettings;

            bSwitchService.Enabled = DeviceSettings;
            bZeroTable.Enabled = DeviceSettings;
        }

        private void fSettings_Load(object sender, EventArgs e)
        {
            mL.StringReceived += new SerialDataEventHandler(L_StringReceived);
            // Exact type match, so a class derived from NetworkLink would not get the device-found
            // subscription.
            if (mL.GetType() == typeof(WSMeter.Link.NetworkLink))
            {
                (mL as NetworkLink).onDeviceFound += new IPEventHandler(fSettings_onDeviceFound);            
            }

            CheckConnection();
            if (mL.IsConnected)
            {
                // The ID=SETTINGS line tags the request; when the reply with that ID comes back,
                // L_StringReceived follows up with a VERSION request.
                mL.Send("ID=SETTINGS\nSETTINGS\n");
            }

            tCSVDir.Text = mC.CSVDir;
            tUser1.Text = mC.User1;
            tUser2.Text = mC.User2;
            tUser3.Text = mC.User3;
            cbPorts.Text = mC.SerialPort;
            tDevIP.Text = mC.DeviceIP;
            ckAutosave.Checked = mC.AutoSave;
        }

        /// <summary>
        /// Runs on every close, including Cancel. It turns manual mode off so the link resumes
        /// normal handling.
        /// </summary>
        private void fSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            mL.Manual = false;
            // Removing a freshly built delegate works because delegates compare equal by target
            // and method, so the handler attached in Load is detached.
            mL.StringReceived -= new SerialDataEventHandler(L_StringReceived);
            if (mL.GetType() == typeof(WSMeter.Link.NetworkLink))
            {
                (mL as NetworkLink).onDeviceFound -= new IPEventHandler(fSettings_onDeviceFound);
            }
        }

        /// <summary>
        /// All handling runs on the UI thread through BeginInvoke, because it touches controls.
        /// </summary>
        private void L_StringReceived(object sender, SerialDataEventArgs e)
        {
            this.BeginInvoke(new MethodInvoker(() =>
            {
                // In manual mode every line is echoed to the console and no parameter is parsed.
                if (mL.Manual)
                {
                    conAddLine(e.Text, false);
                    return;
                }

                // Lines are expected as NAME=value; for example "TBLLENGTH=600" is meant to put
                // 600 into tLength, with "0" passed to getStringValue as the default.
                String Name = Parameter.getParameterName(e.Text);
                switch (Name)
                {
                    // длина стола
                    case "TBLLENGTH":
                        tLength.Text = Parameter.getStringValue(e.Text, "0");
                        break;

                    // ширина стола
                    case "TBLWIDTH":
                        tWidth.Text = Parameter.getStringValue(e.Text, "0");
                        break;

                    // высота стола
                    case "TBLHEIGHT":
                        tHeight.Text = Parameter.getStringValue(e.Text, "0");
                        break;

                    // сдвиг нуля
                    case "SCLTARE":
                        tTare.Text = Parameter.getStringValue(e.Text, "0");
                        break;

                    // множитель
                    case "SCLMUL":
                        tMultiply.Text = Parameter.getStringValue(e.Text, "0");
                        break;

                    // вес кг/м3
                    case "VOLWEIGHT":
                        tVolWeight.Text = Parameter.getStringValue(e.Text, "0");
                        break;

                    // коэф. УЗ датчика по X
                    case "KX":
                        tKX.Text = Parameter.getStringValue(e.Text, "0");
                        break;

                    // коэф. УЗ датчика по Y
                    case "KY":
                        tKY.Text = Parameter.getStringValue(e.Text, "0");
                        break;

                    // коэф. УЗ датчика по Z
                    case "KZ":
                        tKZ.Text = Parameter.getStringValue(e.Text, "0");
                        break;



                    case "PRINTER":
                        Printer = true;
                        // Rebuilds the label list from disk each time the device reports a
                        // printer.
                        InitLabel();
                        break;

                    // справка
                    case "VERSION":
                        lVersion.Text = String.Format("Версия устройства: {0}", Parameter.getStringValue(e.Text, ""));
                        break;

                    // идентификатор ответа
                    case "ID":
                        // ID lines acknowledge earlier requests; an ID value not listed here is
                        // ignored.
                        switch (Parameter.getStringValue(e.Text, ""))
                        {
                            // подтверждение отправки данных для печати
                            case "PRINTER":
                                lLabelStatus.ForeColor = System.Drawing.Color.Green;
                                lLabelStatus.Text = "Параметры записаны";
                                break;

                            // подтверждение записи настроек, запрос версии
                            case "SETTINGS":
                                // Chains the version query after the settings reply, so lVersion
                                // fills in shortly after load.
                                mL.Send("VERSION\n");
                                break;
                        }
                        break;
                }
            }));
        }

        /// <summary>
        /// bSave has DialogResult OK, so the form closes after this handler writes and saves the
        /// config.
        /// </summary>
        private void bSave_Click(object sender, EventArgs e)
        {
            mC.CSVDir = tCSVDir.Text;
            mC.User1 = tUser1.Text;
            mC.User2 = tUser2.Text;
            mC.User3 = tUser3.Text;
            // cbPorts is hidden, but its text is still copied from and written back to the config.
            mC.SerialPort = cbPorts.Text;
            mC.DeviceIP = tDevIP.Text;
            mC.AutoSave = ckAutosave.Checked;

            mC.Save();
        }

        private void bFind_Click(object sender, EventArgs e)
        {
            // Search only works over the network link; on other link types the button does
            // nothing.
            if (mL.GetType() == typeof(NetworkLink))
            {
                Find = true;
                (mL as NetworkLink).SendBroadcast(cbNetwork.SelectedInterface, "FIND\n");  
            }            
        }

        /// <summary>
        /// Encodes the input as UTF-8, hashes it and writes each byte as two lowercase hex digits,
        /// so an MD5 result is a 32-character string; the stored hash must use the same lowercase
        /// form to match.
        /// </summary>
        static string GetMd5Hash(System.Security.Cryptography.MD5 md5Hash, string input)
        {
            byte[] data = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(input));
            StringBuilder sBuilder = new StringBuilder();
            for (int i = 0; i < data.Length; i++)
            {
                sBuilder.Append(data[i].ToString("x2"));
            }
            return sBuilder.ToString();
        }

        private bool IsAllowedService()
        {
            // Null Tag means no unlock was tried yet. A wrong password overwrites Tag, which locks
            // the actions again even after an earlier success.
            return bUnlock.Tag != null && bUnlock.Tag.ToString().CompareTo(mC.Hash) == 0;
        }

        private void bZeroTable_Click(object sender, EventArgs e)
        {
            if (IsAllowedService())
            {
                mL.Send("ZEROTABLE\n");
            }
        }

        private void bSwitchService_Click(object sender, EventArgs e)
        {
            if (IsAllowedService())
            {
                mL.Send("SERVICE\n");
            }
        }

        private void bUnlock_Click(object sender, EventArgs e)
        {
            using (System.Security.Cryptography.MD5 md5Hash = System.Security.Cryptography.MD5.Create())
            {
                // The typed password is wrapped in a fixed prefix and suffix before hashing, and
                // the result is compared with Config.Hash.
                String Hash = GetMd5Hash(md5Hash, "Measure" + tPassword.Text + "Brivodor");
                bUnlock.Tag = Hash;
                // The password box is cleared whether or not the hash matches.
                tPassword.Text = "";

                Boolean Allowed = Hash.CompareTo(mC.Hash) == 0;

                gbService.Enabled = Allowed;
                gbScaleCal.Enabled = Allowed;
                gbVolume.Enabled = Allowed;
                gbTable.Enabled = Allowed;
                gbUZMul.Enabled = Allowed;
                // The label group also needs a printer to have been reported before this click.
                gbLabelParams.Enabled = Allowed && Printer;
                bSaveCalData.Enabled = Allowed;
                rtConsole.Enabled = Allowed;
                ckManual.Enabled = Allowed;

                // Changing ckManual.Enabled does not raise CheckedChanged, so the send controls
                // are disabled here directly on a failed unlock.
                if (!Allowed)
                {
                    tSend.Enabled = false;
                    bSend.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Sended picks the colour: dark blue for lines sent from this form, dark green for
        /// received ones.
        /// </summary>
        private void conAddLine(String Text, Boolean Sended)
        {
            // Putting the zero-length selection at the end makes SelectionColor apply to the text
            // appended next.
            rtConsole.SelectionLength = 0;
            rtConsole.SelectionStart = rtConsole.Text.Length;
            rtConsole.SelectionColor = Sended ? System.Drawing.Color.DarkBlue : System.Drawing.Color.DarkGreen;
            rtConsole.AppendText(Text.Trim() + "\r\n");
        }

        private void tHeight_TextChanged(object sender, EventArgs e)
        {

        }

        private void bSend_Click(object sender, EventArgs e)
        {
            String Command = tSend.Text + "\n";
            mL.Send(Command);
            // The console is cleared before each send, so it shows only the latest command and the
            // replies that follow it.
            rtConsole.ResetText();
            conAddLine(Command, true);
            tSend.Text = "";
        }

        private void ckManual_CheckedChanged(object sender, EventArgs e)
        {
            // Repeats the unlock check so manual mode turns on only while the checkbox is enabled,
            // checked and the stored hash still matches.
            Boolean Manual = ckManual.Enabled && ckManual.Checked && bUnlock.Tag != null && bUnlock.Tag.ToString().CompareTo(mC.Hash) == 0;

            bSend.Enabled = Manual;
            tSend.Enabled = Manual;
            // With Manual set, L_StringReceived stops parsing parameters and only logs them.
            mL.Manual = Manual;
        }

        private void tSend_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the command box sends only while the send button is enabled.
            if (e.KeyChar.CompareTo('\r') == 0 && bSend.Enabled)
            {
                bSend.PerformClick();
            }
        }

        /// <summary>
        /// Builds one block of NAME=value lines from the text boxes as typed, with no validation; a
        /// length of 600 adds "TBLLENGTH=600\n". SAVE follows the nine values.
        /// </summary>
        private void bSaveCalData_Click(object sender, EventArgs e)
        {
            String Command = "";

            // длина стола
            Command += String.Format("TBLLENGTH={0}\n", tLength.Text);

            // ширина стола
            Command += String.Format("TBLWIDTH={0}\n", tWidth.Text);

            // высота стола
            Command += String.Format("TBLHEIGHT={0}\n", tHeight.Text);

            // сдвиг нуля
            Command += String.Format("SCLTARE={0}\n", tTare.Text);

            // множитель
            Command += String.Format("SCLMUL={0}\n", tMultiply.Text);

            // вес кг/м3
            Command += String.Format("VOLWEIGHT={0}\n", tVolWeight.Text);

            // коэф. УЗ датчика по X
            Command += String.Format("KX={0}\n", tKX.Text);

            // коэф. УЗ датчика по Y
            Command += String.Format("KY={0}\n", tKY.Text);

            // коэф. УЗ датчика по Z
            Command += String.Format("KZ={0}\n", tKZ.Text);

            Command += "SAVE\n";
            // The block is built regardless, but sent only when the unlock hash still matches.
            if (IsAllowedService())
            {
                mL.Send(Command);
            }
        }

        /// <summary>
        /// Fills the label combo box with one LabelCfg per XML file in ./Labels; the list text
        /// comes from each item's ToString.
        /// </summary>
        private void InitLabel()
        {
            // The path is relative to the current working directory. Without a Labels folder the
            // list is left empty.
            String[] Files = Directory.Exists("./Labels") ? Directory.GetFiles("./Labels", "*.xml") : new String[0];
            cbLabel.Items.Clear();

            foreach (String FileName in Files)
            {
                try
                {
                    LabelCfg Cfg = XMLFile.XMLFile.LoadXML<LabelCfg>(FileName);
                    cbLabel.Items.Add(Cfg);
                }
                catch (Exception)
                {

                }
            }

            if (cbLabel.Items.Count > 0)
            {
                // Selecting the first item raises SelectedIndexChanged, which enables the send
                // button.
                cbLabel.SelectedIndex = 0;
            }
        }

        private void cbLabel_SelectedIndexChanged(object sender, EventArgs e)
        {
            bSendLabel.Enabled = !(cbLabel.SelectedIndex == -1);
        }

        private void bSendLabel_Click(object sender, EventArgs e)
        {
            Object o = cbLabel.SelectedItem;

            // Resets the status; an ID=PRINTER reply later turns it green.
            lLabelStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            lLabelStatus.Text = "...";

            if (o != null)
            {
                // The combo box holds only LabelCfg items, so the cast succeeds when something is
                // selected.
                mL.Send((o as LabelCfg).GetCommand());
            }
        }

        private void bRecvLabel_Click(object sender, EventArgs e)
        {
            mL.Send(LabelCfg.GetQueryCommand());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds five tabs. The service groups, calibration save button, label group, manual
        /// checkbox and send controls start disabled until unlock. The serial port selector is
        /// hidden, and the Save and Cancel buttons carry dialog results that close the form when it
        /// is shown modally.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbPorts = new System.Windows.Forms.ComboBox();
            this.lPort = new System.Windows.Forms.Label();
            this.gUserValues = new System.Windows.Forms.GroupBox();
            this.lUser3 = new System.Windows.Forms.Label();
            this.lUser2 = new System.Windows.Forms.Label();
            this.tUser3 = new System.Windows.Forms.TextBox();
            this.tUser2 = new System.Windows.Forms.TextBox();
            this.lUser1 = new System.Windows.Forms.Label();
            this.tUser1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tCSVDir = new System.Windows.Forms.TextBox();
            this.bSave = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.tDevIP = new System.Windows.Forms.TextBox();
            this.lDevIP = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.bFind = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tPages = new System.Windows.Forms.TabControl();
            this.tUser = new System.Windows.Forms.TabPage();
            this.ckAutosave = new System.Windows.Forms.CheckBox();
            this.lVersion = new System.Windows.Forms.Label();
            this.tService = new System.Windows.Forms.TabPage();
            this.bSaveCalData = new System.Windows.Forms.Button();
            this.gbVolume = new System.Windows.Forms.GroupBox();
            this.lKgM3 = new System.Windows.Forms.Label();
            this.tVolWeight = new System.Windows.Forms.TextBox();
            this.gbScaleCal = new System.Windows.Forms.GroupBox();
            this.lMultiply = new System.Windows.Forms.Label();
            this.lTare = new System.Windows.Forms.Label();
            this.tMultiply = new System.Windows.Forms.TextBox();
            this.tTare = new System.Windows.Forms.TextBox();
            this.tPassword = new System.Windows.Forms.TextBox();
            this.bUnlock = new System.Windows.Forms.Button();
            this.gbService = new System.Windows.Forms.GroupBox();
            this.bSwitchService = new System.Windows.Forms.Button();
            this.bZeroTable = new System.Windows.Forms.Button();
            this.tService2 = new System.Windows.Forms.TabPage();
            this.gbTable = new System.Windows.Forms.GroupBox();
            this.lHeight = new System.Windows.Forms.Label();
            this.lWidth = new System.Windows.Forms.Label();
            this.lLength = new System.Windows.Forms.Label();
            this.tHeight = new System.Windows.Forms.TextBox();
            this.tWidth = new System.Windows.Forms.TextBox();
            this.tLength = new System.Windows.Forms.TextBox();
            this.gbUZMul = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tKZ = new System.Windows.Forms.TextBox();
            this.tKY = new System.Windows.Forms.TextBox();
            this.tKX = new System.Windows.Forms.TextBox();
            this.tPrinter = new System.Windows.Forms.TabPage();
            this.gbLabelParams = new System.Windows.Forms.GroupBox();
            this.bRecvLabel = new System.Windows.Forms.Button();
            this.lLabelStatus = new System.Windows.Forms.Label();
            this.cbLabel = new System.Windows.Forms.ComboBox();
            this.bSendLabel = new System.Windows.Forms.Button();
            this.tConsole = new System.Windows.Forms.TabPage();
            this.ckManual = new System.Windows.Forms.CheckBox();
            this.bSend = new System.Windows.Forms.Button();
            this.tSend = new System.Windows.Forms.TextBox();
            this.rtConsole = new System.Windows.Forms.RichTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbNetwork = new Network.Control.NetworkComboBox();
            this.gUserValues.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tPages.SuspendLayout();
            this.tUser.SuspendLayout();
            this.tService.SuspendLayout();
            this.gbVolume.SuspendLayout();
            this.gbScaleCal.SuspendLayout();
            this.gbService.SuspendLayout();
            this.tService2.SuspendLayout();
            this.gbTable.SuspendLayout();
            this.gbUZMul.SuspendLayout();
            this.tPrinter.SuspendLayout();
            this.gbLabelParams.SuspendLayout();
            this.tConsole.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbPorts
            // 
            this.cbPorts.FormattingEnabled = true;
            this.cbPorts.Location = new System.Drawing.Point(105, 319);
            this.cbPorts.Name = "cbPorts";
            this.cbPorts.Size = new System.Drawing.Size(100, 21);
            this.cbPorts.TabIndex = 3;
            this.cbPorts.Visible = false;
            // 
            // lPort
            // 
            this.lPort.AutoSize = true;
            this.lPort.Location = new System.Drawing.Point(42, 322);
            this.lPort.Name = "lPort";
            this.lPort.Size = new System.Drawing.Size(56, 13);
            this.lPort.TabIndex = 22;
            this.lPort.Text = "COM Port:";
            this.lPort.Visible = false;
            // 
            // gUserValues
            // 
            this.gUserValues.Controls.Add(this.lUser3);
            this.gUserValues.Controls.Add(this.lUser2);
            this.gUserValues.Controls.Add(this.tUser3);
            this.gUserValues.Controls.Add(this.tUser2);
            this.gUserValues.Controls.Add(this.lUser1);
            this.gUserValues.Controls.Add(this.tUser1);
            this.gUserValues.Location = new System.Drawing.Point(6, 6);
            this.gUserValues.Name = "gUserValues";
            this.gUserValues.Size = new System.Drawing.Size(378, 103);
            this.gUserValues.TabIndex = 23;
            this.gUserValues.TabStop = false;
            this.gUserValues.Text = "Названия дополнительных полей";
            // 
            // lUser3
            // 
            this.lUser3.AutoSize = true;
            this.lUser3.Location = new System.Drawing.Point(14, 74);
            this.lUser3.Name = "lUser3";
            this.lUser3.Size = new System.Drawing.Size(45, 13);
            this.lUser3.TabIndex = 17;
            this.lUser3.Text = "Поле 3:";
            // 
            // lUser2
            // 
            this.lUser2.AutoSize = true;
            this.lUser2.Location = new System.Drawing.Point(14, 48);
            this.lUser2.Name = "lUser2";
            this.lUser2.Size = new System.Drawing.Size(45, 13);
            this.lUser2.TabIndex = 16;
            this.lUser2.Text = "Поле 2:";
            // 
            // tUser3
            // 
            this.tUser3.Location = new System.Drawing.Point(65, 71);
            this.tUser3.Name = "tUser3";
            this.tUser3.Size = new System.Drawing.Size(307, 20);
            this.tUser3.TabIndex = 15;
            this.tUser3.Text = "Packing station";
            // 
            // tUser2
            // 
            this.tUser2.Location = new System.Drawing.Point(65, 45);
            this.tUser2.Name = "tUser2";
            this.tUser2.Size = new System.Drawing.Size(307, 20);
            this.tUser2.TabIndex = 14;
            this.tUser2.Tag = "";
            this.tUser2.Text = "Customer";
            // 
            // lUser1
            // 
            this.lUser1.AutoSize = true;
            this.lUser1.Location = new System.Drawing.Point(14, 22);
            this.lUser1.Name = "lUser1";
            this.lUser1.Size = new System.Drawing.Size(45, 13);
            this.lUser1.TabIndex = 13;
            this.lUser1.Text = "Поле 1:";
            // 
            // tUser1
            // 
            this.tUser1.Location = new System.Drawing.Point(65, 19);
            this.tUser1.Name = "tUser1";
            this.tUser1.Size = new System.Drawing.Size(307, 20);
            this.tUser1.TabIndex = 3;
            this.tUser1.Text = "Art.nr";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 118);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 13);
            this.label1.TabIndex = 25;
            this.label1.Text = "Папка CSV:";
            // 
            // tCSVDir
            // 
            this.tCSVDir.Location = new System.Drawing.Point(96, 115);
            this.tCSVDir.Name = "tCSVDir";
            this.tCSVDir.Size = new System.Drawing.Size(282, 20);
            this.tCSVDir.TabIndex = 24;
            // 
            // bSave
            // 
            this.bSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bSave.Location = new System.Drawing.Point(331, 288);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(75, 23);
            this.bSave.TabIndex = 26;
            this.bSave.Text = "Сохранить";
            this.bSave.UseVisualStyleBackColor = true;
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // bCancel
            // 
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bCancel.Location = new System.Drawing.Point(331, 317);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 27;
            this.bCancel.Text = "Отмена";
            this.bCancel.UseVisualStyleBackColor = true;
            // 
            // tDevIP
            // 
            this.tDevIP.Location = new System.Drawing.Point(105, 294);
            this.tDevIP.Name = "tDevIP";
            this.tDevIP.Size = new System.Drawing.Size(100, 20);
            this.tDevIP.TabIndex = 28;
            // 
            // lDevIP
            // 
            this.lDevIP.AutoSize = true;
            this.lDevIP.Location = new System.Drawing.Point(19, 297);
            this.lDevIP.Name = "lDevIP";
            this.lDevIP.Size = new System.Drawing.Size(80, 13);
            this.lDevIP.TabIndex = 30;
            this.lDevIP.Text = "IP устройства:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(48, 322);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0, 13);
            this.label3.TabIndex = 31;
            // 
            // bFind
            // 
            this.bFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bFind.Location = new System.Drawing.Point(211, 293);
            this.bFind.Name = "bFind";
            this.bFind.Size = new System.Drawing.Size(30, 23);
            this.bFind.TabIndex = 32;
            this.bFind.Text = "...";
            this.bFind.UseVisualStyleBackColor = true;
            this.bFind.Click += new System.EventHandler(this.bFind_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::WSMeter.Properties.Resources.brivodor;
            this.pictureBox1.Location = new System.Drawing.Point(22, 350);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(384, 50);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 33;
            this.pictureBox1.TabStop = false;
            // 
            // tPages
            // 
            this.tPages.Controls.Add(this.tUser);
            this.tPages.Controls.Add(this.tService);
            this.tPages.Controls.Add(this.tService2);
            this.tPages.Controls.Add(this.tPrinter);
            this.tPages.Controls.Add(this.tConsole);
            this.tPages.Location = new System.Drawing.Point(12, 12);
            this.tPages.Name = "tPages";
            this.tPages.SelectedIndex = 0;
            this.tPages.Size = new System.Drawing.Size(398, 269);
            this.tPages.TabIndex = 18;
            // 
            // tUser
            // 
            this.tUser.Controls.Add(this.ckAutosave);
            this.tUser.Controls.Add(this.lVersion);
            this.tUser.Controls.Add(this.gUserValues);
            this.tUser.Controls.Add(this.tCSVDir);
            this.tUser.Controls.Add(this.label1);
            this.tUser.Location = new System.Drawing.Point(4, 22);
            this.tUser.Name = "tUser";
            this.tUser.Padding = new System.Windows.Forms.Padding(3);
            this.tUser.Size = new System.Drawing.Size(390, 243);
            this.tUser.TabIndex = 1;
            this.tUser.Text = "Пользовательское";
            this.tUser.UseVisualStyleBackColor = true;
            // 
            // ckAutosave
            // 
            this.ckAutosave.AutoSize = true;
            this.ckAutosave.Location = new System.Drawing.Point(269, 220);
            this.ckAutosave.Name = "ckAutosave";
            this.ckAutosave.Size = new System.Drawing.Size(109, 17);
            this.ckAutosave.TabIndex = 27;
            this.ckAutosave.Text = "Автосохранение";
            this.ckAutosave.UseVisualStyleBackColor = true;
            // 
            // lVersion
            // 
            this.lVersion.AutoSize = true;
            this.lVersion.Location = new System.Drawing.Point(6, 227);
            this.lVersion.Name = "lVersion";
            this.lVersion.Size = new System.Drawing.Size(119, 13);
            this.lVersion.TabIndex = 26;
            this.lVersion.Text = "Версия устройства: ...";
            // 
            // tService
            // 
            this.tService.Controls.Add(this.bSaveCalData);
            this.tService.Controls.Add(this.gbVolume);
            this.tService.Controls.Add(this.gbScaleCal);
            this.tService.Controls.Add(this.tPassword);
            this.tService.Controls.Add(this.bUnlock);
            this.tService.Controls.Add(this.gbService);
            this.tService.Location = new System.Drawing.Point(4, 22);
            this.tService.Name = "tService";
            this.tService.Padding = new System.Windows.Forms.Padding(3);
            this.tService.Size = new System.Drawing.Size(390, 243);
            this.tService.TabIndex = 2;
            this.tService.Text = "Сервис";
            this.tService.UseVisualStyleBackColor = true;
            // 
            // bSaveCalData
            // 
            this.bSaveCalData.Enabled = false;
            this.bSaveCalData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bSaveCalData.Location = new System.Drawing.Point(231, 214);
            this.bSaveCalData.Name = "bSaveCalData";
            this.bSaveCalData.Size = new System.Drawing.Size(153, 23);
            this.bSaveCalData.TabIndex = 27;
            this.bSaveCalData.Text = "Сохранить параметры";
            this.bSaveCalData.UseVisualStyleBackColor = true;
            this.bSaveCalData.Click += new System.EventHandler(this.bSaveCalData_Click);
            // 
            // gbVolume
            // 
            this.gbVolume.Controls.Add(this.lKgM3);
            this.gbVolume.Controls.Add(this.tVolWeight);
            this.gbVolume.Enabled = false;
            this.gbVolume.Location = new System.Drawing.Point(174, 101);
            this.gbVolume.Name = "gbVolume";
            this.gbVolume.Size = new System.Drawing.Size(210, 53);
            this.gbVolume.TabIndex = 5;
            this.gbVolume.TabStop = false;
            this.gbVolume.Text = "Удельный вес";
            // 
            // lKgM3
            // 
            this.lKgM3.AutoSize = true;
            this.lKgM3.Location = new System.Drawing.Point(10, 22);
            this.lKgM3.Name = "lKgM3";
            this.lKgM3.Size = new System.Drawing.Size(73, 13);
            this.lKgM3.TabIndex = 21;
            this.lKgM3.Text = "Коэф. кг/м3:";
            // 
            // tVolWeight
            // 
            this.tVolWeight.Location = new System.Drawing.Point(89, 19);
            this.tVolWeight.Name = "tVolWeight";
            this.tVolWeight.Size = new System.Drawing.Size(49, 20);
            this.tVolWeight.TabIndex = 20;
            this.tVolWeight.Text = "?";
            // 
            // gbScaleCal
            // 
            this.gbScaleCal.Controls.Add(this.lMultiply);
            this.gbScaleCal.Controls.Add(this.lTare);
            this.gbScaleCal.Controls.Add(this.tMultiply);
            this.gbScaleCal.Controls.Add(this.tTare);
            this.gbScaleCal.Enabled = false;
            this.gbScaleCal.Location = new System.Drawing.Point(6, 101);
            this.gbScaleCal.Name = "gbScaleCal";
            this.gbScaleCal.Size = new System.Drawing.Size(162, 77);
            this.gbScaleCal.TabIndex = 4;
            this.gbScaleCal.TabStop = false;
            this.gbScaleCal.Text = "Весы";
            // 
            // lMultiply
            // 
            this.lMultiply.AutoSize = true;
            this.lMultiply.Location = new System.Drawing.Point(23, 48);
            this.lMultiply.Name = "lMultiply";
            this.lMultiply.Size = new System.Drawing.Size(60, 13);
            this.lMultiply.TabIndex = 19;
            this.lMultiply.Text = "Делитель:";
            // 
            // lTare
            // 
            this.lTare.AutoSize = true;
            this.lTare.Location = new System.Drawing.Point(17, 22);
            this.lTare.Name = "lTare";
            this.lTare.Size = new System.Drawing.Size(66, 13);
            this.lTare.TabIndex = 18;
            this.lTare.Text = "Сдвиг нуля:";
            // 
            // tMultiply
            // 
            this.tMultiply.Location = new System.Drawing.Point(89, 45);
            this.tMultiply.Name = "tMultiply";
            this.tMultiply.Size = new System.Drawing.Size(49, 20);
            this.tMultiply.TabIndex = 17;
            this.tMultiply.Text = "?";
            // 
            // tTare
            // 
            this.tTare.Location = new System.Drawing.Point(89, 19);
            this.tTare.Name = "tTare";
            this.tTare.Size = new System.Drawing.Size(49, 20);
            this.tTare.TabIndex = 16;
            this.tTare.Text = "?";
            // 
            // tPassword
            // 
            this.tPassword.Location = new System.Drawing.Point(89, 15);
            this.tPassword.Name = "tPassword";
            this.tPassword.Size = new System.Drawing.Size(100, 20);
            this.tPassword.TabIndex = 2;
            this.tPassword.UseSystemPasswordChar = true;
            // 
            // bUnlock
            // 
            this.bUnlock.Location = new System.Drawing.Point(195, 13);
            this.bUnlock.Name = "bUnlock";
            this.bUnlock.Size = new System.Drawing.Size(106, 23);
            this.bUnlock.TabIndex = 2;
            this.bUnlock.Text = "Разблокировать";
            this.bUnlock.UseVisualStyleBackColor = true;
            this.bUnlock.Click += new System.EventHandler(this.bUnlock_Click);
            // 
            // gbService
            // 
            this.gbService.Controls.Add(this.bSwitchService);
            this.gbService.Controls.Add(this.bZeroTable);
            this.gbService.Enabled = false;
            this.gbService.Location = new System.Drawing.Point(6, 42);
            this.gbService.Name = "gbService";
            this.gbService.Size = new System.Drawing.Size(378, 53);
            this.gbService.TabIndex = 0;
            this.gbService.TabStop = false;
            this.gbService.Text = "Действия";
            // 
            // bSwitchService
            // 
            this.bSwitchService.Location = new System.Drawing.Point(223, 19);
            this.bSwitchService.Name = "bSwitchService";
            this.bSwitchService.Size = new System.Drawing.Size(149, 23);
            this.bSwitchService.TabIndex = 1;
            this.bSwitchService.Text = "Перекл. серв. режим";
            this.bSwitchService.UseVisualStyleBackColor = true;
            this.bSwitchService.Click += new System.EventHandler(this.bSwitchService_Click);
            // 
            // bZeroTable
            // 
            this.bZeroTable.Location = new System.Drawing.Point(6, 19);
            this.bZeroTable.Name = "bZeroTable";
            this.bZeroTable.Size = new System.Drawing.Size(149, 23);
            this.bZeroTable.TabIndex = 0;
            this.bZeroTable.Text = "Уст. размер стола";
            this.bZeroTable.UseVisualStyleBackColor = true;
            this.bZeroTable.Click += new System.EventHandler(this.bZeroTable_Click);
            // 
            // tService2
            // 
            this.tService2.Controls.Add(this.gbTable);
            this.tService2.Controls.Add(this.gbUZMul);
            this.tService2.Location = new System.Drawing.Point(4, 22);
            this.tService2.Name = "tService2";
            this.tService2.Padding = new System.Windows.Forms.Padding(3);
            this.tService2.Size = new System.Drawing.Size(390, 243);
            this.tService2.TabIndex = 3;
            this.tService2.Text = "Сервис - стол";
            this.tService2.UseVisualStyleBackColor = true;
            // 
            // gbTable
            // 
            this.gbTable.Controls.Add(this.lHeight);
            this.gbTable.Controls.Add(this.lWidth);
            this.gbTable.Controls.Add(this.lLength);
            this.gbTable.Controls.Add(this.tHeight);
            this.gbTable.Controls.Add(this.tWidth);
            this.gbTable.Controls.Add(this.tLength);
            this.gbTable.Enabled = false;
            this.gbTable.Location = new System.Drawing.Point(6, 6);
            this.gbTable.Name = "gbTable";
            this.gbTable.Size = new System.Drawing.Size(183, 103);
            this.gbTable.TabIndex = 5;
            this.gbTable.TabStop = false;
            this.gbTable.Text = "Размер стола, мм";
            // 
            // lHeight
            // 
            this.lHeight.AutoSize = true;
            this.lHeight.Location = new System.Drawing.Point(21, 74);
            this.lHeight.Name = "lHeight";
            this.lHeight.Size = new System.Drawing.Size(48, 13);
            this.lHeight.TabIndex = 16;
            this.lHeight.Text = "Высота:";
            // 
            // lWidth
            // 
            this.lWidth.AutoSize = true;
            this.lWidth.Location = new System.Drawing.Point(20, 48);
            this.lWidth.Name = "lWidth";
            this.lWidth.Size = new System.Drawing.Size(49, 13);
            this.lWidth.TabIndex = 15;
            this.lWidth.Text = "Ширина:";
            // 
            // lLength
            // 
            this.lLength.AutoSize = true;
            this.lLength.Location = new System.Drawing.Point(26, 22);
            this.lLength.Name = "lLength";
            this.lLength.Size = new System.Drawing.Size(43, 13);
            this.lLength.TabIndex = 14;
            this.lLength.Text = "Длина:";
            // 
            // tHeight
            // 
            this.tHeight.Location = new System.Drawing.Point(75, 71);
            this.tHeight.Name = "tHeight";
            this.tHeight.Size = new System.Drawing.Size(49, 20);
            this.tHeight.TabIndex = 13;
            this.tHeight.Text = "?";
            // 
            // tWidth
            // 
            this.tWidth.Location = new System.Drawing.Point(75, 45);
            this.tWidth.Name = "tWidth";
            this.tWidth.Size = new System.Drawing.Size(49, 20);
            this.tWidth.TabIndex = 12;
            this.tWidth.Text = "?";
            // 
            // tLength
            // 
            this.tLength.Location = new System.Drawing.Point(75, 19);
            this.tLength.Name = "tLength";
            this.tLength.Size = new System.Drawing.Size(49, 20);
            this.tLength.TabIndex = 11;
            this.tLength.Text = "?";
            // 
            // gbUZMul
            // 
            this.gbUZMul.Controls.Add(this.label2);
            this.gbUZMul.Controls.Add(this.label4);
            this.gbUZMul.Controls.Add(this.label5);
            this.gbUZMul.Controls.Add(this.tKZ);
            this.gbUZMul.Controls.Add(this.tKY);
            this.gbUZMul.Controls.Add(this.tKX);
            this.gbUZMul.Enabled = false;
            this.gbUZMul.Location = new System.Drawing.Point(195, 6);
            this.gbUZMul.Name = "gbUZMul";
            this.gbUZMul.Size = new System.Drawing.Size(189, 103);
            this.gbUZMul.TabIndex = 4;
            this.gbUZMul.TabStop = false;
            this.gbUZMul.Text = "Множители УЗ-датчиков";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(33, 74);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 13);
            this.label2.TabIndex = 16;
            this.label2.Text = "Высота:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(32, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 13);
            this.label4.TabIndex = 15;
            this.label4.Text = "Ширина:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(38, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(43, 13);
            this.label5.TabIndex = 14;
            this.label5.Text = "Длина:";
            // 
            // tKZ
            // 
            this.tKZ.Location = new System.Drawing.Point(87, 71);
            this.tKZ.Name = "tKZ";
            this.tKZ.Size = new System.Drawing.Size(49, 20);
            this.tKZ.TabIndex = 13;
            this.tKZ.Text = "?";
            // 
            // tKY
            // 
            this.tKY.Location = new System.Drawing.Point(87, 45);
            this.tKY.Name = "tKY";
            this.tKY.Size = new System.Drawing.Size(49, 20);
            this.tKY.TabIndex = 12;
            this.tKY.Text = "?";
            // 
            // tKX
            // 
            this.tKX.Location = new System.Drawing.Point(87, 19);
            this.tKX.Name = "tKX";
            this.tKX.Size = new System.Drawing.Size(49, 20);
            this.tKX.TabIndex = 11;
            this.tKX.Text = "?";
            // 
            // tPrinter
            // 
            this.tPrinter.Controls.Add(this.gbLabelParams);
            this.tPrinter.Location = new System.Drawing.Point(4, 22);
            this.tPrinter.Name = "tPrinter";
            this.tPrinter.Padding = new System.Windows.Forms.Padding(3);
            this.tPrinter.Size = new System.Drawing.Size(390, 243);
            this.tPrinter.TabIndex = 5;
            this.tPrinter.Text = "Принтер";
            this.tPrinter.UseVisualStyleBackColor = true;
            // 
            // gbLabelParams
            // 
            this.gbLabelParams.Controls.Add(this.bRecvLabel);
            this.gbLabelParams.Controls.Add(this.lLabelStatus);
            this.gbLabelParams.Controls.Add(this.cbLabel);
            this.gbLabelParams.Controls.Add(this.bSendLabel);
            this.gbLabelParams.Enabled = false;
            this.gbLabelParams.Location = new System.Drawing.Point(6, 6);
            this.gbLabelParams.Name = "gbLabelParams";
            this.gbLabelParams.Size = new System.Drawing.Size(378, 231);
            this.gbLabelParams.TabIndex = 0;
            this.gbLabelParams.TabStop = false;
            this.gbLabelParams.Text = "Параметры этикетки";
            // 
            // bRecvLabel
            // 
            this.bRecvLabel.Location = new System.Drawing.Point(211, 71);
            this.bRecvLabel.Name = "bRecvLabel";
            this.bRecvLabel.Size = new System.Drawing.Size(161, 23);
            this.bRecvLabel.TabIndex = 3;
            this.bRecvLabel.Text = "Загрузить из устройства <<";
            this.bRecvLabel.UseVisualStyleBackColor = true;
            this.bRecvLabel.Visible = false;
            this.bRecvLabel.Click += new System.EventHandler(this.bRecvLabel_Click);
            // 
            // lLabelStatus
            // 
            this.lLabelStatus.Location = new System.Drawing.Point(211, 45);
            this.lLabelStatus.Name = "lLabelStatus";
            this.lLabelStatus.Size = new System.Drawing.Size(161, 23);
            this.lLabelStatus.TabIndex = 2;
            this.lLabelStatus.Text = "...";
            this.lLabelStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cbLabel
            // 
            this.cbLabel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLabel.FormattingEnabled = true;
            this.cbLabel.Location = new System.Drawing.Point(6, 21);
            this.cbLabel.Name = "cbLabel";
            this.cbLabel.Size = new System.Drawing.Size(199, 21);
            this.cbLabel.TabIndex = 1;
            this.cbLabel.SelectedIndexChanged += new System.EventHandler(this.cbLabel_SelectedIndexChanged);
            // 
            // bSendLabel
            // 
            this.bSendLabel.Enabled = false;
            this.bSendLabel.Location = new System.Drawing.Point(211, 19);
            this.bSendLabel.Name = "bSendLabel";
            this.bSendLabel.Size = new System.Drawing.Size(161, 23);
            this.bSendLabel.TabIndex = 0;
            this.bSendLabel.Text = "Загрузить в устройство >>";
            this.bSendLabel.UseVisualStyleBackColor = true;
            this.bSendLabel.Click += new System.EventHandler(this.bSendLabel_Click);
            // 
            // tConsole
            // 
            this.tConsole.Controls.Add(this.ckManual);
            this.tConsole.Controls.Add(this.bSend);
            this.tConsole.Controls.Add(this.tSend);
            this.tConsole.Controls.Add(this.rtConsole);
            this.tConsole.Location = new System.Drawing.Point(4, 22);
            this.tConsole.Name = "tConsole";
            this.tConsole.Padding = new System.Windows.Forms.Padding(3);
            this.tConsole.Size = new System.Drawing.Size(390, 243);
            this.tConsole.TabIndex = 4;
            this.tConsole.Text = "Консоль";
            this.tConsole.UseVisualStyleBackColor = true;
            // 
            // ckManual
            // 
            this.ckManual.AutoSize = true;
            this.ckManual.Enabled = false;
            this.ckManual.Location = new System.Drawing.Point(3, 6);
            this.ckManual.Name = "ckManual";
            this.ckManual.Size = new System.Drawing.Size(123, 17);
            this.ckManual.TabIndex = 28;
            this.ckManual.Text = "Ручное управление";
            this.ckManual.UseVisualStyleBackColor = true;
            this.ckManual.CheckedChanged += new System.EventHandler(this.ckManual_CheckedChanged);
            // 
            // bSend
            // 
            this.bSend.Enabled = false;
            this.bSend.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bSend.Location = new System.Drawing.Point(309, 214);
            this.bSend.Name = "bSend";
            this.bSend.Size = new System.Drawing.Size(75, 23);
            this.bSend.TabIndex = 27;
            this.bSend.Text = "Отправить";
            this.bSend.UseVisualStyleBackColor = true;
            this.bSend.Click += new System.EventHandler(this.bSend_Click);
            // 
            // tSend
            // 
            this.tSend.Enabled = false;
            this.tSend.Location = new System.Drawing.Point(14, 216);
            this.tSend.Name = "tSend";
            this.tSend.Size = new System.Drawing.Size(289, 20);
            this.tSend.TabIndex = 1;
            this.tSend.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tSend_KeyPress);
            // 
            // rtConsole
            // 
            this.rtConsole.Location = new System.Drawing.Point(3, 29);
            this.rtConsole.Name = "rtConsole";
            this.rtConsole.ReadOnly = true;
            this.rtConsole.Size = new System.Drawing.Size(381, 182);
            this.rtConsole.TabIndex = 0;
            this.rtConsole.Text = "";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(32, 322);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(66, 13);
            this.label6.TabIndex = 35;
            this.label6.Text = "Где искать:";
            // 
            // cbNetwork
            // 
            this.cbNetwork.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNetwork.FormattingEnabled = true;
            this.cbNetwork.Location = new System.Drawing.Point(104, 319);
            this.cbNetwork.Name = "cbNetwork";
            this.cbNetwork.Size = new System.Drawing.Size(137, 21);
            this.cbNetwork.TabIndex = 34;
            // 
            // fSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(416, 421);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cbNetwork);
            this.Controls.Add(this.tPages);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.bFind);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lDevIP);
            this.Controls.Add(this.tDevIP);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bSave);
            this.Controls.Add(this.lPort);
            this.Controls.Add(this.cbPorts);
            this.KeyPreview = true;
            this.Name = "fSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Настройки 2.4.20";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fSettings_FormClosing);
            this.Load += new System.EventHandler(this.fSettings_Load);
            this.gUserValues.ResumeLayout(false);
            this.gUserValues.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tPages.ResumeLayout(false);
            this.tUser.ResumeLayout(false);
            this.tUser.PerformLayout();
            this.tService.ResumeLayout(false);
            this.tService.PerformLayout();
            this.gbVolume.ResumeLayout(false);
            this.gbVolume.PerformLayout();
            this.gbScaleCal.ResumeLayout(false);
            this.gbScaleCal.PerformLayout();
            this.gbService.ResumeLayout(false);
            this.tService2.ResumeLayout(false);
            this.gbTable.ResumeLayout(false);
            this.gbTable.PerformLayout();
            this.gbUZMul.ResumeLayout(false);
            this.gbUZMul.PerformLayout();
            this.tPrinter.ResumeLayout(false);
            this.gbLabelParams.ResumeLayout(false);
            this.tConsole.ResumeLayout(false);
            this.tConsole.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

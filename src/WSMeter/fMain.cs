/*
 * Runs the main window of a measuring station. It talks to a device through a NetworkLink, shows
 * the dimensions, weight, volume and barcode the device reports, and writes each registered result
 * to a CSV file. Incoming lines are sorted by parameter name and handled on the UI thread, where
 * they either fill text boxes or switch the form's mode through ChangeMode. ChangeMode is where
 * the inputs and the Register and Tare buttons are cleared, enabled or disabled for each mode, and
 * what Register does depends on that mode. A half-second timer pings the link, and the link's
 * Connected and Disconnected events switch the form between Ready and NotConnected.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO.Ports;
using System.Globalization;
using System.Threading;
using System.Net;
using WSMeter.Link;

namespace WSMeter
{
	public class fMain : Form
	{
		/// <summary>
		/// The single link used by every handler. It is created in the constructor, but its events
		/// are only subscribed in Load.
		/// </summary>
		NetworkLink NL;

        /// <summary>
        /// Loaded once, before either constructor body runs, because the constructors need its
        /// ports. fSettings gets this same object, so the main form reads its edits straight back
        /// after the dialog closes.
        /// </summary>
        Config C = Config.Load();
        /// <summary>
        /// Changed only through ChangeMode. It decides what Register and Tare do and whether an
        /// ERROR reply ends a calibration.
        /// </summary>
        ProgramMode Mode;
        /// <summary>
        /// All fields ChangeMode clears or enables together. It is filled in Load, before anything
        /// that calls ChangeMode.
        /// </summary>
        TextBox[] Inputs;

        System.ComponentModel.IContainer components;
        Button bOK;
        Button bFind;
        TextBox tLength;
        TextBox tWidth;
        TextBox tHeight;
        TextBox tVolume;
        TextBox tWeight;
        Button bRegister;
        Label lLength;
        Label lWidth;
        Label lHeight;
        Label lVolume;
        Label lWeight;
        GroupBox gUserValues;
        TextBox tVolWeight;
        Label lEq;
        Label lVolWeight;
        Label lUser1;
        TextBox tUser1;
        Label lUser3;
        Label lUser2;
        TextBox tUser3;
        TextBox tUser2;
        Button bSettings;
        System.Windows.Forms.Timer tTimer;
        Label lStatus;
        Button bError;
        Label lBar;
        TextBox tBar;
        Button bTare;

		public fMain()
		{
			InitializeComponent();
			NL = new NetworkLink(C.LocalPort, C.RemotePort);
		}

        public fMain(string IP)
        {
            InitializeComponent();
            // Load later sets NL.Address from C.DeviceIP, as it does for the parameterless
            // constructor.
            NL = new NetworkLink(IP, C.LocalPort, C.RemotePort);
        }

		void fMain_Load(object sender, EventArgs e)
		{
			Inputs = new TextBox[] { tLength, tWidth, tHeight, tVolume, tWeight, tVolWeight, tUser1, tUser2, tUser3, tBar };

            lUser1.Text = C.User1 + ":";
            lUser2.Text = C.User2 + ":";
            lUser3.Text = C.User3 + ":";

            // IPAddress.Parse throws on a malformed address, which stops Load at this point.
            NL.Address = IPAddress.Parse(C.DeviceIP);


			// Subscribed only after Inputs exists, because every handler ends in ChangeMode, which
			// walks that array.
			NL.StringReceived += NL_Receive;
			NL.Connected += NL_Connected;
			NL.Disconnected += NL_Disconnected;

			EnableControl(false);
            ChangeMode(ProgramMode.NotConnected);

			// From here on the link is pinged every 500 ms.
			tTimer.Start();
		}

		void fMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			NL.Disconnect();
			tTimer.Stop();
		}

		void NL_Receive(object sender, Link.SerialDataEventArgs e)
		{
			// While the link is in manual mode, every received line is dropped before it reaches
			// the UI.
			if (NL.Manual) return;

			// BeginInvoke queues the block on the form's UI thread without making the link wait
			// for it.
			BeginInvoke((MethodInvoker)delegate
			{
				// The parameter name picks the case. Unknown names match no case and change
				// nothing.
				switch (Extension.Parameter.Parameter.getParameterName(e.Text))
				{
					case "STARTED":
                        {
                            ChangeMode(ProgramMode.MeasureWait);
						    break;
                        }

					case "NOTSTARTED":
                        {
                            ChangeMode(ProgramMode.Ready);
                            // The fallback text is shown when the reply carries no value.
                            MessageBox.Show(
                                Extension.Parameter.Parameter.getStringValue(e.Text, "Измерение не началось."),
                                "Ошибка");
						    break;
                        }

					case "ERROR":
                        {
                            // ERROR only ends a zeroing started by bTare; in any other mode it is
                            // ignored.
                            if (Mode == ProgramMode.Calibrate)
                            {
                                ChangeMode(ProgramMode.Ready);
                            }
						    break;
                        }

                    // The successful reply to the ZEROWEIGHT sent by bTare.
                    case "ZWSET":
                        {
                            ChangeMode(ProgramMode.Ready);
                            break;
                        }

					case "LENGTH":
						// Values are kept as text and only parsed when saved. A parameter without
						// a value shows "0".
						tLength.Text = Extension.Parameter.Parameter.getStringValue(e.Text, "0");
						break;

					case "WIDTH":
						tWidth.Text = Extension.Parameter.Parameter.getStringValue(e.Text, "0");
						break;

					case "HEIGHT":
						tHeight.Text = Extension.Parameter.Parameter.getStringValue(e.Text, "0");
						break;

					case "WEIGHT":
						tWeight.Text = Extension.Parameter.Parameter.getStringValue(e.Text, "0");
						break;

					case "VOLUME":
						tVolume.Text = Extension.Parameter.Parameter.getStringValue(e.Text, "0");
						break;

					case "VOLWGHT":
						tVolWeight.Text = Extension.Parameter.Parameter.getStringValue(e.Text, "0");
						break;

					case "BAR":
						// A missing barcode is left empty, not "0".
						tBar.Text = Extension.Parameter.Parameter.getStringValue(e.Text, "");
						break;

					case "MANUAL":
						break;

					// With AutoSave the result is written, the station is ready at once and READY is
					// sent as after a manual register; otherwise it waits in Measure until the operator
					// registers it.
					case "COMPLETED":
                        {
                            if (C.AutoSave)
                            {
                                SaveToCSV();
                                ChangeMode(ProgramMode.Ready);
                                NL.Send("READY\n");
                            }
                            else
                            {
                                ChangeMode(ProgramMode.Measure);
                            }
						    break;
                        }
				}
			});
		}

		void NL_Disconnected(object sender, EventArgs e)
		{
			BeginInvoke((MethodInvoker)delegate
			{
				EnableControl(false);
                ChangeMode(ProgramMode.NotConnected);
			});
		}

		void NL_Connected(object sender, EventArgs e)
		{
			BeginInvoke((MethodInvoker)delegate
			{
				EnableControl(true);
                ChangeMode(ProgramMode.Ready);
			});
		}


        /// <summary>
        /// Only the title reflects the connection state. Settings stays enabled whatever Value is.
        /// </summary>
        void EnableControl(bool Value)
        {
            Text = Value ? "WSMeter - Подключено" : "WSMeter";

            bSettings.Enabled = true;
        }

        void bOK_Click(object sender, EventArgs e)
        {
            NL.Send("ADC0=344\nADC1=555\nADC2=666\nADS0=330440\nADS1=330540\nADS2=330640\nADS3=330740\n");
        }

        void bFind_Click(object sender, EventArgs e)
        {
            // Also wired to bError's Click in InitializeComponent.
            NL.SendBroadcast("FIND\n");
        }

        void bSettings_Click(object sender, EventArgs e)
        {
            var F = new fSettings(NL, C);

            // On Cancel the address and labels stay as they were.
            if (F.ShowDialog() != DialogResult.OK) return;

            var dip = IPAddress.Parse(C.DeviceIP);
            if (!NL.Address.Equals(dip))
            {
                NL.Address = dip;
            }

            lUser1.Text = C.User1 + ":";
            lUser2.Text = C.User2 + ":";
            lUser3.Text = C.User3 + ":";
        }


		void tTimer_Tick(object sender, EventArgs e)
		{
			NL.Ping();
		}


		double GetValue(string Value)
		{
			try
			{
				// Parsing uses the invariant culture with a comma read as the decimal point, so "12.5"
				// and "12,5" both read as 12.5. Empty or unparsable text is saved as 0.
				return string.IsNullOrEmpty(Value) ? 0 : double.Parse(Value.Replace(',', '.'), CultureInfo.InvariantCulture);
			}
			catch
			{
				return 0;
			}
		}


		void SaveToCSV()
		{
			// Files are named by minute. A second save in the same minute gets seconds added, and
			// a third save in the same second gets that same name again. CSVDir is joined by plain
			// concatenation, so it must end with a path separator.
			var FilePath = C.CSVDir + DateTime.Now.ToString("dd.MM.yyyy_HH.mm") + ".csv";
			if (System.IO.File.Exists(FilePath))
				FilePath = C.CSVDir + DateTime.Now.ToString("dd.MM.yyyy_HH.mm.ss") + ".csv";

			var M = new Output.MeasureCSV();
			M.Length = GetValue(tLength.Text);
			M.Width = GetValue(tWidth.Text);
			M.Height = GetValue(tHeight.Text);
			M.Volume = GetValue(tVolume.Text);
			M.Weight = GetValue(tWeight.Text);
			M.VolumeWeight = GetValue(tVolWeight.Text);
			// Barcode and user fields are stored as typed, without parsing.
			M.Bar = tBar.Text;
			M.UserValue1 = tUser1.Text;
			M.UserValue2 = tUser2.Text;
			M.UserValue3 = tUser3.Text;

			// The directory is created only now. If it was missing, File.Exists above simply
			// returned false.
			if (!System.IO.Directory.Exists(C.CSVDir))
			{
				System.IO.Directory.CreateDirectory(C.CSVDir);
			}

			M.Save(FilePath);
		}


		void bRegister_Click(object sender, EventArgs e)
		{
			// In Ready the device is asked to start, and STARTED moves the form on. In Measure the
			// result is saved. In other modes nothing happens.
			switch (Mode)
			{
				case ProgramMode.Ready:
                        {
                            NL.Send("START\n");
						    break;
                        }
				case ProgramMode.Measure:
                        {
                            // Saving must come first, because ChangeMode(Ready) clears every
                            // input.
                            SaveToCSV();
                            ChangeMode(ProgramMode.Ready);
							NL.Send("READY\n");
						    break;
                        }
			}
		}


        void ChangeMode(ProgramMode New)
        {
            // Asking for the current mode again does nothing, so the shown values and the status
            // text stay as they are.
            if (Mode == New) return;
            // Kept only if Mode matches none of the cases below.
            string State = "...";

            Mode = New;

            switch (Mode)
            {
                case ProgramMode.NotConnected:
                    {
                        State = "Не подключено";
                        Array.ForEach(Inputs, delegate(TextBox I)
                        {
                            I.Text = "";
                            I.Enabled = false;
                        });
                        bRegister.Enabled = false;
                        bTare.Enabled = false;

						break;
                    }
                case ProgramMode.MeasureWait:
                    {
                        State = "Измерение";
                        Array.ForEach(Inputs, delegate(TextBox I)
                        {
                            I.Text = "";
                            I.Enabled = false;
                        });
                        bRegister.Enabled = false;
                        bTare.Enabled = false;

						break;
                    }
                case ProgramMode.Measure:
                    {
                        State = "Регистрация";
                        // Measure keeps the received values and lets the operator edit them.
                        // Focusing Register lets Enter press it.
                        Array.ForEach(Inputs, delegate(TextBox I)
                        {
                            I.Enabled = true;
                        });
                        bRegister.Enabled = true;
                        bRegister.Focus();
                        bTare.Enabled = false;

						break;
                    }
                case ProgramMode.Ready:
                    {
                        State = "Готовность";
                        Array.ForEach(Inputs, delegate(TextBox I)
                        {
                            I.Text = "";
                            I.Enabled = false;
                        });
                        // Ready is the only mode where Tare is enabled.
                        bRegister.Enabled = true;
                        bTare.Enabled = true;
						break;
                    }
                case ProgramMode.Calibrate:
                    {
                        State = "Калибровка";
                        Array.ForEach(Inputs, delegate(TextBox I)
                        {
                            I.Text = "";
                            I.Enabled = false;
                        });
                        bRegister.Enabled = false;
                        bTare.Enabled = false;
						break;
                    }
            }

            lStatus.Text = "Статус: " + State;
        }

        void bTare_Click(object sender, EventArgs e)
        {
            // Calibrate is set before the command is sent, so the ZWSET or ERROR reply returns the
            // form to Ready.
            if (Mode == ProgramMode.Ready)
            {
                ChangeMode(ProgramMode.Calibrate);
                NL.Send("ZEROWEIGHT\n");
            }
        }

        /// <summary>
        /// Releases components, which owns tTimer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places all controls and attaches their handlers. tTimer is created inside
        /// components, with a 500 ms interval.
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bOK = new Button();
            this.bFind = new Button();
            this.tLength = new TextBox();
            this.tWidth = new TextBox();
            this.tHeight = new TextBox();
            this.tVolume = new TextBox();
            this.tWeight = new TextBox();
            this.bRegister = new Button();
            this.lLength = new Label();
            this.lWidth = new Label();
            this.lHeight = new Label();
            this.lVolume = new Label();
            this.lWeight = new Label();
            this.gUserValues = new GroupBox();
            this.lUser3 = new Label();
            this.lUser2 = new Label();
            this.tUser3 = new TextBox();
            this.tUser2 = new TextBox();
            this.lUser1 = new Label();
            this.tUser1 = new TextBox();
            this.tVolWeight = new TextBox();
            this.lEq = new Label();
            this.lVolWeight = new Label();
            this.bSettings = new Button();
            this.tTimer = new System.Windows.Forms.Timer(this.components);
            this.lStatus = new Label();
            this.bError = new Button();
            this.lBar = new Label();
            this.tBar = new TextBox();
            this.bTare = new Button();
            this.gUserValues.SuspendLayout();
            this.SuspendLayout();
            // 
            // bOK
            // 
            this.bOK.FlatStyle = FlatStyle.Flat;
            this.bOK.Location = new Point(112, 281);
            this.bOK.Name = "bOK";
            this.bOK.Size = new Size(75, 23);
            this.bOK.TabIndex = 0;
            this.bOK.Text = "OK";
            this.bOK.UseVisualStyleBackColor = true;
            this.bOK.Visible = false;
            this.bOK.Click += new EventHandler(this.bOK_Click);
            // 
            // bFind
            // 
            this.bFind.FlatStyle = FlatStyle.Flat;
            this.bFind.Location = new Point(197, 281);
            this.bFind.Name = "bFind";
            this.bFind.Size = new Size(75, 23);
            this.bFind.TabIndex = 1;
            this.bFind.Text = "FIND";
            this.bFind.UseVisualStyleBackColor = true;
            this.bFind.Visible = false;
            this.bFind.Click += new EventHandler(this.bFind_Click);
            // 
            // tLength
            // 
            this.tLength.Location = new Point(82, 9);
            this.tLength.Name = "tLength";
            this.tLength.Size = new Size(49, 20);
            this.tLength.TabIndex = 2;
            // 
            // tWidth
            // 
            this.tWidth.Location = new Point(82, 35);
            this.tWidth.Name = "tWidth";
            this.tWidth.Size = new Size(49, 20);
            this.tWidth.TabIndex = 3;
            // 
            // tHeight
            // 
            this.tHeight.Location = new Point(82, 61);
            this.tHeight.Name = "tHeight";
            this.tHeight.Size = new Size(49, 20);
            this.tHeight.TabIndex = 4;
            // 
            // tVolume
            // 
            this.tVolume.Location = new Point(82, 87);
            this.tVolume.Name = "tVolume";
            this.tVolume.Size = new Size(49, 20);
            this.tVolume.TabIndex = 5;
            // 
            // tWeight
            // 
            this.tWeight.Location = new Point(82, 113);
            this.tWeight.Name = "tWeight";
            this.tWeight.Size = new Size(49, 20);
            this.tWeight.TabIndex = 6;
            // 
            // bRegister
            // 
            this.bRegister.BackColor = Color.FromArgb(128, 255, 255);
            this.bRegister.FlatStyle = FlatStyle.Flat;
            this.bRegister.Location = new Point(156, 12);
            this.bRegister.Name = "bRegister";
            this.bRegister.Size = new Size(116, 43);
            this.bRegister.TabIndex = 7;
            this.bRegister.Text = "Регистрировать (Enter)";
            this.bRegister.UseVisualStyleBackColor = false;
            this.bRegister.Click += new EventHandler(this.bRegister_Click);
            // 
            // lLength
            // 
            this.lLength.AutoSize = true;
            this.lLength.Location = new Point(33, 12);
            this.lLength.Name = "lLength";
            this.lLength.Size = new Size(43, 13);
            this.lLength.TabIndex = 8;
            this.lLength.Text = "Длина:";
            // 
            // lWidth
            // 
            this.lWidth.AutoSize = true;
            this.lWidth.Location = new Point(27, 38);
            this.lWidth.Name = "lWidth";
            this.lWidth.Size = new Size(49, 13);
            this.lWidth.TabIndex = 9;
            this.lWidth.Text = "Ширина:";
            // 
            // lHeight
            // 
            this.lHeight.AutoSize = true;
            this.lHeight.Location = new Point(28, 64);
            this.lHeight.Name = "lHeight";
            this.lHeight.Size = new Size(48, 13);
            this.lHeight.TabIndex = 10;
            this.lHeight.Text = "Высота:";
            // 
            // lVolume
            // 
            this.lVolume.AutoSize = true;
            this.lVolume.Location = new Point(31, 90);
            this.lVolume.Name = "lVolume";
            this.lVolume.Size = new Size(45, 13);
            this.lVolume.TabIndex = 11;
            this.lVolume.Text = "Объём:";
            // 
            // lWeight
            // 
            this.lWeight.AutoSize = true;
            this.lWeight.Location = new Point(47, 116);
            this.lWeight.Name = "lWeight";
            this.lWeight.Size = new Size(29, 13);
            this.lWeight.TabIndex = 12;
            this.lWeight.Text = "Вес:";
            // 
            // gUserValues
            // 
            this.gUserValues.Controls.Add(this.lUser3);
            this.gUserValues.Controls.Add(this.lUser2);
            this.gUserValues.Controls.Add(this.tUser3);
            this.gUserValues.Controls.Add(this.tUser2);
            this.gUserValues.Controls.Add(this.lUser1);
            this.gUserValues.Controls.Add(this.tUser1);
            this.gUserValues.Location = new Point(12, 172);
            this.gUserValues.Name = "gUserValues";
            this.gUserValues.Size = new Size(260, 103);
            this.gUserValues.TabIndex = 13;
            this.gUserValues.TabStop = false;
            this.gUserValues.Text = "Пользовательские значения";
            // 
            // lUser3
            // 
            this.lUser3.Location = new Point(6, 71);
            this.lUser3.Name = "lUser3";
            this.lUser3.Size = new Size(88, 20);
            this.lUser3.TabIndex = 17;
            this.lUser3.Text = "Packing station:";
            this.lUser3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lUser2
            // 
            this.lUser2.Location = new Point(9, 45);
            this.lUser2.Name = "lUser2";
            this.lUser2.Size = new Size(85, 20);
            this.lUser2.TabIndex = 16;
            this.lUser2.Text = "Customer:";
            this.lUser2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tUser3
            // 
            this.tUser3.Location = new Point(100, 71);
            this.tUser3.Name = "tUser3";
            this.tUser3.Size = new Size(154, 20);
            this.tUser3.TabIndex = 15;
            // 
            // tUser2
            // 
            this.tUser2.Location = new Point(100, 45);
            this.tUser2.Name = "tUser2";
            this.tUser2.Size = new Size(154, 20);
            this.tUser2.TabIndex = 14;
            // 
            // lUser1
            // 
            this.lUser1.Location = new Point(12, 19);
            this.lUser1.Name = "lUser1";
            this.lUser1.Size = new Size(82, 20);
            this.lUser1.TabIndex = 13;
            this.lUser1.Text = "Art. nr:";
            this.lUser1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tUser1
            // 
            this.tUser1.Location = new Point(100, 19);
            this.tUser1.Name = "tUser1";
            this.tUser1.Size = new Size(154, 20);
            this.tUser1.TabIndex = 3;
            // 
            // tVolWeight
            // 
            this.tVolWeight.Location = new Point(156, 113);
            this.tVolWeight.Name = "tVolWeight";
            this.tVolWeight.Size = new Size(58, 20);
            this.tVolWeight.TabIndex = 14;
            // 
            // lEq
            // 
            this.lEq.AutoSize = true;
            this.lEq.Location = new Point(137, 116);
            this.lEq.Name = "lEq";
            this.lEq.Size = new Size(13, 13);
            this.lEq.TabIndex = 15;
            this.lEq.Text = "=";
            // 
            // lVolWeight
            // 
            this.lVolWeight.AutoSize = true;
            this.lVolWeight.Location = new Point(220, 116);
            this.lVolWeight.Name = "lVolWeight";
            this.lVolWeight.Size = new Size(42, 13);
            this.lVolWeight.TabIndex = 16;
            this.lVolWeight.Text = "уд. вес";
            // 
            // bSettings
            // 
            this.bSettings.FlatStyle = FlatStyle.Flat;
            this.bSettings.Location = new Point(197, 281);
            this.bSettings.Name = "bSettings";
            this.bSettings.Size = new Size(75, 23);
            this.bSettings.TabIndex = 17;
            this.bSettings.Text = "Настройки";
            this.bSettings.UseVisualStyleBackColor = true;
            this.bSettings.Click += new EventHandler(this.bSettings_Click);
            // 
            // tTimer
            // 
            this.tTimer.Interval = 500;
            this.tTimer.Tick += new EventHandler(this.tTimer_Tick);
            // 
            // lStatus
            // 
            this.lStatus.AutoSize = true;
            this.lStatus.Location = new Point(12, 286);
            this.lStatus.Name = "lStatus";
            this.lStatus.Size = new Size(52, 13);
            this.lStatus.TabIndex = 19;
            this.lStatus.Text = "Status: ...";
            // 
            // bError
            // 
            this.bError.Enabled = false;
            this.bError.FlatStyle = FlatStyle.Flat;
            this.bError.Location = new Point(31, 281);
            this.bError.Name = "bError";
            this.bError.Size = new Size(75, 23);
            this.bError.TabIndex = 20;
            this.bError.Text = "Find";
            this.bError.UseVisualStyleBackColor = true;
            this.bError.Visible = false;
            this.bError.Click += new EventHandler(this.bFind_Click);
            // 
            // lBar
            // 
            this.lBar.AutoSize = true;
            this.lBar.Location = new Point(14, 142);
            this.lBar.Name = "lBar";
            this.lBar.Size = new Size(62, 13);
            this.lBar.TabIndex = 21;
            this.lBar.Text = "Штрих-код:";
            // 
            // tBar
            // 
            this.tBar.Location = new Point(82, 139);
            this.tBar.Name = "tBar";
            this.tBar.Size = new Size(132, 20);
            this.tBar.TabIndex = 22;
            // 
            // bTare
            // 
            this.bTare.BackColor = Color.FromArgb(255, 192, 128);
            this.bTare.FlatStyle = FlatStyle.Flat;
            this.bTare.Location = new Point(156, 61);
            this.bTare.Name = "bTare";
            this.bTare.Size = new Size(116, 25);
            this.bTare.TabIndex = 23;
            this.bTare.Text = "Установка нуля";
            this.bTare.UseVisualStyleBackColor = false;
            this.bTare.Click += new EventHandler(this.bTare_Click);
            // 
            // fMain
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 306);
            this.Controls.Add(this.bTare);
            this.Controls.Add(this.tBar);
            this.Controls.Add(this.lBar);
            this.Controls.Add(this.bError);
            this.Controls.Add(this.lStatus);
            this.Controls.Add(this.bSettings);
            this.Controls.Add(this.lVolWeight);
            this.Controls.Add(this.lEq);
            this.Controls.Add(this.tVolWeight);
            this.Controls.Add(this.gUserValues);
            this.Controls.Add(this.lWeight);
            this.Controls.Add(this.lVolume);
            this.Controls.Add(this.lHeight);
            this.Controls.Add(this.lWidth);
            this.Controls.Add(this.lLength);
            this.Controls.Add(this.bRegister);
            this.Controls.Add(this.tWeight);
            this.Controls.Add(this.tVolume);
            this.Controls.Add(this.tHeight);
            this.Controls.Add(this.tWidth);
            this.Controls.Add(this.tLength);
            this.Controls.Add(this.bFind);
            this.Controls.Add(this.bOK);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "fMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "WSMeter";
            this.FormClosing += new FormClosingEventHandler(this.fMain_FormClosing);
            this.Load += new EventHandler(this.fMain_Load);
            this.gUserValues.ResumeLayout(false);
            this.gUserValues.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
	}
}

/*
 * Reads and writes a fiscal device's network and ZFP settings over a serial port through the
 * Normevio.FP class. The toolbar's port and baud combo boxes are the shared state: the search
 * leaves them on the first pair that answers, and each load and save handler opens a new FP on
 * what they hold, sends semicolon-delimited commands and closes it. Every outcome is shown in the
 * status strip through Error, Info or Success. The port text and baud index are restored from
 * application settings at startup and stored again when the form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Reflection;

namespace NetworkSettings
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Lets message boxes show multi-line text; the status label versions are flattened to one
        /// line.
        /// </summary>
        string nl = Environment.NewLine;
        /// <summary>
        /// Semi-transparent light green (alpha 200) used as the status label background for info
        /// and success messages.
        /// </summary>
        Color infoBackColor = Color.FromArgb(200, 200, 255, 200);

        public FormMain()
        {
            InitializeComponent();

            tsVer.Text = "v. " + Assembly.GetExecutingAssembly().GetName().Version;

            //Fill port names
            cbPort.Items.AddRange(SerialPort.GetPortNames());
            // The empty catch lets the form open even if the stored port setting cannot be read.
            try { cbPort.Text = Properties.Settings.Default.port; } catch { }

            //Fill bauds
            string[] bauds = { "9600", "19200", "38400", "57600", "115200" };
            cbBaud.Items.AddRange(bauds);
            // The setting holds an index into the bauds array, not a rate; an out-of-range index
            // throws and falls back to index 4, which is 115200.
            try { cbBaud.SelectedIndex = Properties.Settings.Default.baud; }
            catch { cbBaud.SelectedIndex = 4; }
        }

        /// <summary>
        /// Clicking the status message dismisses it by clearing its text and colour.
        /// </summary>
        private void tsInfo_Click(object sender, EventArgs e)
        {
            tsInfo.Text = "";
            tsInfo.BackColor = Control.DefaultBackColor;
        }
        private void Error(string message)
        {
            tsInfo.Text = message.Replace("\r", " ").Replace("\n", " ");
            tsInfo.BackColor = Color.Pink;
            // Invalidate plus Refresh repaints the strip at once, because the calling handler
            // keeps the UI thread busy until it returns.
            ssBot.Invalidate();
            ssBot.Refresh();

            MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        private void Info(string message)
        {
            tsInfo.Text = message.Replace("\r", " ").Replace("\n", " ");
            tsInfo.BackColor = infoBackColor;
            ssBot.Invalidate();
            ssBot.Refresh();
        }
        private void Success(string message)
        {
            tsInfo.Text = message.Replace("\r", " ").Replace("\n", " ");
            tsInfo.BackColor = infoBackColor;
            ssBot.Invalidate();
            ssBot.Refresh();

            MessageBox.Show(message, "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        //Search the fiscal device on all ports and bauds
        private bool FindFU()
        {
            Cursor.Current = Cursors.WaitCursor;

            // A typed COM name that is missing from the list is added and selected so the search
            // can start from it.
            string textPort = cbPort.Text;
            //If COM port selected is not in list of all COM ports
            if (textPort.StartsWith("COM") && !cbPort.Items.Contains(textPort))
            {
                cbPort.Items.Add(textPort);
                cbPort.SelectedItem = textPort;
            }

            // With no selection, the search starts from the last port in the list.
            try { if (cbPort.SelectedIndex == -1) cbPort.SelectedIndex = cbPort.Items.Count - 1; }
            catch { }

            int comIndex = cbPort.SelectedIndex;
            int comNumber = cbPort.Items.Count;
            if (comNumber > 0 && comIndex != -1)
            {
                // Walks the ports from the selected one and wraps around: with 3 ports and
                // comIndex 2, j takes 2, 0, 1, 2.
                for (int i = 0; i <= cbPort.Items.Count; i++)
                {
                    int j;
                    if (comIndex + i < comNumber) { j = comIndex + i; }
                    else { j = comIndex + i - comNumber; }
                    cbPort.SelectedItem = cbPort.Items[j];

                    // Bauds are tried from the highest down, so 115200 is tried first on each
                    // port.
                    for (int b = cbBaud.Items.Count - 1; b >= 0; b--)
                    {
                        cbBaud.SelectedIndex = b;
                        try
                        {
                            // Each attempt uses a new FP that the using block disposes. The pair
                            // counts as found when GetFactoryNumber returns without throwing; on
                            // failure the port is closed and the next baud tried. The combo boxes
                            // stay on the working pair for later loads and saves.
                            using (Normevio.FP pntr = new Normevio.FP { Country = "ro" })
                            {
                                string fu = "";
                                try
                                {
                                    pntr.OpenPort(cbPort.Items[j].ToString(), Convert.ToInt32(cbBaud.SelectedItem.ToString()), 3);
                                    fu = pntr.GetFactoryNumber();
                                }
                                catch
                                {
                                    pntr.ClosePort();
                                    continue;
                                }

                                Success("Fiscal device found: " + nl + fu);

                                Cursor.Current = Cursors.Default;
                                return true;
                            }
                        }
                        catch { }
                    }
                }
            }

            // Reached when every port and baud pair fails or the port list is empty.
            Error("Fiscal device NOT found!");
            Cursor.Current = Cursors.Default;
            return false;
        }
        private void butFindFU_Click(object sender, EventArgs e)
        {
            FindFU();
        }

        //Read network settings
        private void butRead_Click(object sender, EventArgs e)
        {
            try
            {
                using (Normevio.FP pntr = new Normevio.FP { Country = "ro" })
                {
                    // Each value is the third field (index 2) of the reply array; a shorter reply
                    // throws, and the catch below reports it through Error.
                    pntr.OpenPort(cbPort.Text, Convert.ToInt32(cbBaud.SelectedItem.ToString()), 3);
                    tbIP.Text = pntr.SendCommandGetArray("NG;GPR;IP;")[2];
                    tbGateWay.Text = pntr.SendCommandGetArray("NG;GPR;GW;")[2];
                    tbDNS.Text = pntr.SendCommandGetArray("NG;GPR;DNS2;")[2];
                    tbNetMask.Text = pntr.SendCommandGetArray("NG;GPR;DNS1;")[2];
                    // The DHCP box is checked only when the reply field is exactly "1".
                    chDHCP.Checked = (pntr.SendCommandGetArray("NG;GPR;LANDHCP;")[2] == "1");
                    pntr.ClosePort();

                    Info("Network settings loaded successful.");
                    tbIP.Focus();
                }
            }
            catch (Exception ex)
            {
                Error(ex.Message);
            }
        }

        //Save network settings
        private void butSave_Click(object sender, EventArgs e)
        {
            try
            {
                using (Normevio.FP pntr = new Normevio.FP { Country = "ro" })
                {
                    // Uses SelectedItem rather than Text, so a port that is only typed and not
                    // selected gives a null reference, reported by the catch.
                    pntr.OpenPort(cbPort.SelectedItem.ToString(), Convert.ToInt32(cbBaud.SelectedItem.ToString()), 3);
                    // Values go into ';'-delimited commands in a fixed order ending with SAVE; an
                    // exception stops the remaining commands and is shown through Error.
                    pntr.SendCommand(true, "NS;GPR;IP;" + tbIP.Text + ";");
                    pntr.SendCommand(true, "NS;GPR;GW;" + tbGateWay.Text + ";");
                    pntr.SendCommand(true, "NS;GPR;DNS2;" + tbDNS.Text + ";");
                    pntr.SendCommand(true, "NS;GPR;DNS1;" + tbNetMask.Text + ";");
                    pntr.SendCommand(true, "NS;GPR;LANDHCP;" + (chDHCP.Checked ? "1" : "0") + ";");
                    pntr.SendCommand(true, "NS;GPR;SAVE;" + tbNetMask.Text + ";");
                    pntr.ClosePort();
                    Success("Network settings saved successful.");
                }
            }
            catch (Exception ex)
            {
                Error(ex.Message);
            }
        }

        //Read ZFP settings
        private void butLoadZfp_Click(object sender, EventArgs e)
        {
            try
            {
                using (Normevio.FP pntr = new Normevio.FP { Country = "ro" })
                {
                    pntr.OpenPort(cbPort.Text, Convert.ToInt32(cbBaud.SelectedItem.ToString()), 3);
                    string[] res = pntr.SendCommandGetArray("NG;ZFP;password;");
                    // Length checks leave a field unchanged when the reply has fewer than three
                    // fields.
                    if (res.Length > 2) tbZfpPass.Text = res[2];
                    res = pntr.SendCommandGetArray("NG;ZFP;enable;");
                    if (res.Length > 2) chEnableZfp.Checked = (res[2] == "1");
                    pntr.ClosePort();

                    Info("ZFP settings loaded successful.");
                }
            }
            catch (Exception ex)
            {
                Error(ex.Message);
            }
        }

        //Save ZFP settings
        private void butSaveZfp_Click(object sender, EventArgs e)
        {
            // ';' separates the fields of the command, so a password containing one is rejected
            // before the port is opened.
            if (tbZfpPass.Text.Contains(";"))
            {
                Error("The password must not contain ';'.");
                return;
            }
            try
            {
                using (Normevio.FP pntr = new Normevio.FP { Country = "ro" })
                {
                    pntr.OpenPort(cbPort.SelectedItem.ToString(), Convert.ToInt32(cbBaud.SelectedItem.ToString()), 3);
                    pntr.SendCommand(true, "NS;ZFP;password;" + tbZfpPass.Text + ";");
                    pntr.SendCommand(true, "NS;ZFP;enable;" + (chEnableZfp.Checked ? "1" : "0") + ";");
                    pntr.SendCommand(true, "NS;ZFP;SAVE;" + tbNetMask.Text + ";");
                    pntr.ClosePort();
                    Success("ZFP settings saved successful.");
                }
            }
            catch (Exception ex)
            {
                Error(ex.Message);
            }
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Stores the port text and baud index that the constructor restores; failures are
                // ignored so closing is never blocked.
                Properties.Settings.Default.port = cbPort.Text;
                Properties.Settings.Default.baud = cbBaud.SelectedIndex;
                Properties.Settings.Default.Save();
            }
            catch { }
        }
    }
}

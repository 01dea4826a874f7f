/*
 * Runs FormMain and FP end to end against a stub fiscal device. Device starts a Python script on a
 * fresh pseudo-terminal path, and Window shows the form, points its port and baud boxes at that
 * path, and reaches the private controls through reflection. Each click runs under a timer that
 * closes any "Success" or "Error" dialog, and the tests then check the status text that the
 * handler leaves. Tests run one at a time because several of them write and read the shared
 * Settings.Default.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NetworkSettings.Properties;
using Normevio;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NetworkSettings.Tests
{
    /// <summary>
    /// Starts stubs/fiscal_device.py on a pseudo-terminal of its own.
    /// </summary>
    sealed class Device : IDisposable
    {
        /// <summary>
        /// A GUID makes the path unique, so devices never share one; Dispose deletes it.
        /// </summary>
        public readonly string Path = "/tmp/fiscal-device-" + Guid.NewGuid().ToString("N");
        readonly Process process;

        /// <summary>
        /// The script gets the path, baud and factory number; FPTests shows that the device answers
        /// FN with this number and times out at any other baud.
        /// </summary>
        public Device(int baud, string number)
        {
            // Walks up from the test binary's folder to the first folder that holds
            // stubs/fiscal_device.py; if no folder has it, the walk reaches the root and throws.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(System.IO.Path.Combine(dir, "stubs", "fiscal_device.py")))
                dir = Directory.GetParent(dir).FullName;
            string script = System.IO.Path.Combine(dir, "stubs", "fiscal_device.py");
            process = Process.Start(new ProcessStartInfo("python3", $"\"{script}\" {Path} {baud} {number}")
            { UseShellExecute = false, RedirectStandardOutput = true });
            // Blocks until the script prints its first line, so the constructor returns only after
            // that; the line itself is discarded.
            process.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            // Waiting for the exit after Kill means the process has ended before its path is
            // deleted.
            process.Kill();
            process.WaitForExit();
            File.Delete(Path);
        }
    }

    /// <summary>
    /// FormMain shown, as Program runs it; clicks close the dialog that a handler opens.
    /// </summary>
    sealed class Window : IDisposable
    {
        public readonly FormMain Form = new FormMain();

        public Window() { Form.Show(); }

        /// <summary>
        /// The port list holds only the device's path, so a search can probe nothing else; baud is
        /// the item's text, such as "9600".
        /// </summary>
        public Window(Device device, string baud) : this()
        {
            var port = Get<ToolStripComboBox>("cbPort");
            port.Items.Clear();
            port.Items.Add(device.Path);
            port.SelectedItem = device.Path;
            Get<ToolStripComboBox>("cbBaud").SelectedItem = baud;
        }

        public T Get<T>(string name)
        {
            // A wrong name makes GetField return null and this throws NullReferenceException; a
            // wrong T throws InvalidCastException.
            return (T)typeof(FormMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public string Status => Get<ToolStripStatusLabel>("tsInfo").Text;

        public void Click(string name)
        {
            // A Windows Forms timer ticks on whatever message loop is running, including a modal
            // dialog's, so every 100 ms it closes such dialogs and PerformClick can return.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // ToArray takes a copy, because closing a form changes OpenForms while it is
                    // being walked.
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().ToArray())
                        if (dialog.Text == "Success" || dialog.Text == "Error") dialog.Close();
                };
                timer.Start();
                object control = Get<object>(name);
                // Status-strip items such as tsInfo are ToolStripItems; any other control is cast
                // to Button and throws if it isn't one.
                if (control is ToolStripItem item) item.PerformClick();
                else ((Button)control).PerformClick();
            }
        }

        public void Dispose() { Form.Dispose(); }
    }

    public class FormMainTests
    {
        [Fact]
        public void OpensWithTheBaudsTheStoredBaudAndTheVersion()
        {
            // The stored baud is an index into the list: 1 selects "19200", and 7, past the five
            // items, selects the last, "115200".
            Settings.Default.baud = 1;
            using (var window = new Window())
            {
                var baud = window.Get<ToolStripComboBox>("cbBaud");
                Assert.Equal(new[] { "9600", "19200", "38400", "57600", "115200" }, baud.Items.Cast<string>());
                Assert.Equal("19200", baud.SelectedItem);
                Assert.Equal("v. " + typeof(FormMain).Assembly.GetName().Version, window.Get<ToolStripStatusLabel>("tsVer").Text);
                Assert.Equal("ZFP / Network settings", window.Form.Text);
            }
            Settings.Default.baud = 7;
            using (var window = new Window())
                Assert.Equal("115200", window.Get<ToolStripComboBox>("cbBaud").SelectedItem);
        }

        [Fact]
        public void SearchFindsTheDeviceAtItsBaudOrReportsNone()
        {
            // The device runs at 57600 while the box starts at 9600, so a search must try other
            // bauds and then leave 57600 selected.
            using (var device = new Device(57600, "ZK000057"))
            using (var window = new Window(device, "9600"))
            {
                window.Click("butFindFU");
                Assert.StartsWith("Fiscal device found:", window.Status);
                Assert.EndsWith("ZK000057", window.Status);
                Assert.Equal(device.Path, window.Get<ToolStripComboBox>("cbPort").SelectedItem);
                Assert.Equal("57600", window.Get<ToolStripComboBox>("cbBaud").SelectedItem);

                // With no ports to probe, the search reports that nothing was found.
                window.Get<ToolStripComboBox>("cbPort").Items.Clear();
                window.Click("butFindFU");
                Assert.Equal("Fiscal device NOT found!", window.Status);
            }
        }

        [Fact]
        public void NetworkSettingsLoadAndSave()
        {
            using (var device = new Device(38400, "ZK000038"))
            using (var window = new Window(device, "38400"))
            {
                window.Get<TabControl>("tab").SelectedTab = window.Get<TabPage>("tpNetwork");
                window.Click("butReadNetwork");
                Assert.Equal("Network settings loaded successful.", window.Status);
                Assert.Equal("0.0.0.0", window.Get<TextBoxIP>("tbIP").Text);
                Assert.True(window.Get<CheckBox>("chDHCP").Checked);

                string[] boxes = { "tbIP", "tbNetMask", "tbDNS", "tbGateWay" };
                string[] values = { "192.168.1.20", "255.255.255.0", "8.8.8.8", "192.168.1.1" };
                for (int i = 0; i < boxes.Length; i++) window.Get<TextBoxIP>(boxes[i]).Text = values[i];
                window.Get<CheckBox>("chDHCP").Checked = false;
                window.Click("butSaveNetwork");
                Assert.Equal("Network settings saved successful.", window.Status);

                // Clearing the boxes and flipping DHCP means the values after the next read can
                // only have come from the device.
                foreach (string box in boxes) window.Get<TextBoxIP>(box).Text = "";
                window.Get<CheckBox>("chDHCP").Checked = true;
                window.Click("butReadNetwork");
                Assert.Equal(values, boxes.Select(box => window.Get<TextBoxIP>(box).Text));
                Assert.False(window.Get<CheckBox>("chDHCP").Checked);
            }
        }

        [Fact]
        public void ZfpSettingsLoadSaveAndRefuseASemicolon()
        {
            using (var device = new Device(19200, "ZK000019"))
            using (var window = new Window(device, "19200"))
            {
                var password = window.Get<TextBox>("tbZfpPass");
                var enable = window.Get<CheckBox>("chEnableZfp");
                // The device has no password yet, so the load leaves the box's text as it was.
                password.Text = "unchanged";
                window.Click("butLoadZfp");
                Assert.Equal("ZFP settings loaded successful.", window.Status);
                Assert.Equal("unchanged", password.Text);

                password.Text = "secret";
                enable.Checked = true;
                window.Click("butSaveZfp");
                Assert.Equal("ZFP settings saved successful.", window.Status);

                // ';' separates the fields of a frame, so the save is refused; the later load
                // still returns "secret", which shows that nothing was written.
                password.Text = "a;b";
                window.Click("butSaveZfp");
                Assert.Equal("The password must not contain ';'.", window.Status);

                password.Text = "";
                enable.Checked = false;
                window.Click("butLoadZfp");
                Assert.Equal("secret", password.Text);
                Assert.True(enable.Checked);
            }
        }

        [Fact]
        public void ClickOnTheStatusMessageClearsIt()
        {
            using (var window = new Window())
            {
                // Emptying the port list forces a search failure, which gives a non-empty status
                // to clear.
                window.Get<ToolStripComboBox>("cbPort").Items.Clear();
                window.Click("butFindFU");
                Assert.NotEqual("", window.Status);
                window.Click("tsInfo");
                Assert.Equal("", window.Status);
            }
        }

        [Fact]
        public void PortAndBaudAreStoredOnCloseAndRestoredOnOpen()
        {
            using (var window = new Window())
            {
                window.Get<ToolStripComboBox>("cbPort").Text = "/tmp/stored-port";
                window.Get<ToolStripComboBox>("cbBaud").SelectedItem = "38400";
                // Closing stores the port text and the baud as an index, 2 for "38400"; Reload
                // rereads the stored values, so the check doesn't pass on values held only in
                // memory.
                window.Form.Close();
            }
            Settings.Default.Reload();
            Assert.Equal("/tmp/stored-port", Settings.Default.port);
            Assert.Equal(2, Settings.Default.baud);
            using (var window = new Window())
            {
                Assert.Equal("/tmp/stored-port", window.Get<ToolStripComboBox>("cbPort").Text);
                Assert.Equal("38400", window.Get<ToolStripComboBox>("cbBaud").SelectedItem);
            }
        }

        [Fact]
        public void IPBoxTakesOnlyDigitsDotsAndEditingKeys()
        {
            // TypedBox calls the protected OnKeyPress directly; a key is taken when Handled stays
            // false, and '\b' passes as a control character.
            var box = new TypedBox();
            Assert.True(box.Takes('7') && box.Takes('.') && box.Takes('\b'));
            Assert.False(box.Takes('a') || box.Takes(' ') || box.Takes(';'));
        }

        class TypedBox : TextBoxIP
        {
            public bool Takes(char key)
            {
                var e = new KeyPressEventArgs(key);
                OnKeyPress(e);
                return !e.Handled;
            }
        }
    }

    public class FPTests
    {
        [Fact]
        public void FailuresNameTheirError()
        {
            using (var device = new Device(9600, "ZK000096"))
            using (var fp = new FP())
            {
                // No port is open, so the command throws before anything is written.
                Assert.StartsWith("PORT_NOT_OPEN", Assert.Throws<Exception>(() => fp.GetFactoryNumber()).Message);

                // The test expects a read at the wrong baud to end in TIMEOUT within the 1 s
                // limit.
                fp.OpenPort(device.Path, 19200, 1);
                Assert.StartsWith("TIMEOUT", Assert.Throws<Exception>(() => fp.GetFactoryNumber()).Message);

                // OpenPort closes the earlier port before opening this one.
                fp.OpenPort(device.Path, 9600, 1);
                Assert.Equal("ZK000096", fp.GetFactoryNumber());
                // With check false, the device's error answer is returned without throwing; with
                // check true, its text appears in the exception.
                fp.SendCommand(false, "XX;");
                Assert.Contains("Unknown command", Assert.Throws<Exception>(() => fp.SendCommand(true, "XX;")).Message);
                // SendCommandGetArray returns the whole answer split on ';', status first.
                Assert.Equal(new[] { "0", "IP", "0.0.0.0" }, fp.SendCommandGetArray("NG;GPR;IP;"));
            }
        }
    }
}

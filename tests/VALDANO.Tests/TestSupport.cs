using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using VALDANO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VALDANO.Tests
{
    /// <summary>
    /// Starts the program's shared state as Program.Main does, and runs its dialogs.
    /// </summary>
    public static class App
    {
        /// <summary>
        /// The test assembly's folder, where the build puts the program and its files.
        /// </summary>
        public static readonly string BinPath = Path.GetDirectoryName(typeof(App).Assembly.Location);

        /// <summary>
        /// The test host's folder is Application.StartupPath, where the program looks for its
        /// files: the language files, model.json and Res/ are put there for the run.
        /// </summary>
        static App()
        {
            string to = Application.StartupPath;
            if (BinPath == to)
            {
                return;
            }
            List<string> added = new List<string>();
            foreach (string name in new[] { "lang", "Res", "model.json" })
            {
                string from = Path.Combine(BinPath, name), target = Path.Combine(to, name);
                if (File.Exists(target) || Directory.Exists(target))
                {
                    continue;
                }
                added.Add(target);
                if (File.Exists(from))
                {
                    File.Copy(from, target);
                    continue;
                }
                foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
                {
                    string copy = target + file.Substring(from.Length);
                    Directory.CreateDirectory(Path.GetDirectoryName(copy));
                    File.Copy(file, copy);
                }
            }
            AppDomain.CurrentDomain.ProcessExit += (s, e) => added.ForEach(path =>
            {
                if (File.Exists(path)) File.Delete(path); else Directory.Delete(path, true);
            });
        }

        /// <summary>
        /// Loads the UI texts in the given language and resets the radio data and roles.
        /// </summary>
        public static void Start(string lang = "en-US")
        {
            Properties.Settings.Default.Lang = lang;
            Assert.True(ZalriLinUITextLib.InitUITextLab());
            Renvenex.DataLibrary = new ZalriLinDataLib();
            Renvenex.DataLibrary.InitData();
            Renvenex.helper = new Model.Helper { Channel = true, Device = true };
            Renvenex.THOperatorMode = OperatorMode.None;
            Renvenex.SuperMode = false;
            Renvenex.WriteHardInfo = false;
            Renvenex.AutoAddSerialNo = false;
            Renvenex.AddSerialNo = "";
        }

        /// <summary>
        /// Shows a form modally, answering each message box it raises; returns their texts.
        /// </summary>
        public static List<string> RunModal(Form form)
        {
            return Answering(() => form.ShowDialog());
        }

        /// <summary>
        /// Runs an action, answering each message box it raises; returns their texts.
        /// </summary>
        public static List<string> Answering(Action action)
        {
            List<string> messages = new List<string>();
            FieldInfo text = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic)
                .GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (text.DeclaringType.IsInstanceOfType(open) && open.Visible)
                    {
                        messages.Add((string)text.GetValue(open));
                        open.Close();
                        return;
                    }
                }
            };
            timer.Start();
            action();
            timer.Dispose();
            return messages;
        }

        public static string RepoPath(string relative)
        {
            string dir = BinPath;
            while (!File.Exists(Path.Combine(dir, "VALDANO.sln")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            }
            return Path.Combine(dir, relative);
        }
    }

    /// <summary>
    /// The radio stand-in (stubs/radio/radio.py) on a pty, for the length of a test.
    /// </summary>
    public sealed class Radio : IDisposable
    {
        private readonly Process process;
        public readonly string Port;
        public readonly string Image;

        public Radio(string options = "", byte[] image = null)
        {
            string dir = Path.Combine(Path.GetTempPath(), "radio-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Port = Path.Combine(dir, "port");
            Image = Path.Combine(dir, "radio.img");
            if (image != null)
            {
                File.WriteAllBytes(Image, image);
            }
            process = Process.Start(new ProcessStartInfo("python3",
                $"\"{App.RepoPath("stubs/radio/radio.py")}\" --port \"{Port}\" --image \"{Image}\" {options}")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            Assert.StartsWith("radio ready", process.StandardOutput.ReadLine());
            Renvenex.DataLibrary.portName = Port;
        }

        public byte[] Block(int index)
        {
            byte[] block = new byte[64];
            Array.Copy(File.ReadAllBytes(Image), index * 64, block, 0, 64);
            return block;
        }

        /// <summary>
        /// Stops the radio answering while its port stays open.
        /// </summary>
        public void Pause()
        {
            Process.Start("kill", "-STOP " + process.Id).WaitForExit();
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
            Directory.Delete(Path.GetDirectoryName(Image), true);
        }
    }
}

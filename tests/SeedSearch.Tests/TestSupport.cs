using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SeedSearch.Tests
{
    // The program keeps its files beside where it starts: each test starts it in a new empty folder.
    public abstract class InWorkFolder : IDisposable
    {
        private readonly string previous = Environment.CurrentDirectory;
        protected readonly string Folder = Path.Combine(Path.GetTempPath(), "seedsearch-" + Guid.NewGuid().ToString("N"));

        protected InWorkFolder()
        {
            Directory.CreateDirectory(Path.Combine(Folder, "event"));
            Environment.CurrentDirectory = Folder;
        }

        private readonly List<Form> windows = new List<Form>();

        // Starts the main window as the program does, in this folder.
        protected MainForm2 Start()
        {
            var window = new MainForm2();
            windows.Add(window);
            window.Show();
            return window;
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Concat(windows).ToList())
            {
                form.Dispose();
            }
            Environment.CurrentDirectory = previous;
            Directory.Delete(Folder, true);
        }

        // A profile where RaidDenHelper.LoadDens reads it: a folder of its own holding polo.json.
        protected static void SaveProfile(string name, int version = 0, int badges = 8)
        {
            var profile = new TrainerProfile { name = name, id = 1234, version = version, acquiredBadges = badges, latestEventRaid = true, eventRaid = "" };
            Directory.CreateDirectory("data/" + name);
            File.WriteAllText("data/" + name + @"\polo.json", System.Text.Json.JsonSerializer.Serialize(profile));
        }
    }

    internal static class Ui
    {
        // The sample event file that the stand-in update server serves.
        public static string ServedSample([CallerFilePath] string here = "") =>
            Path.Combine(Path.GetDirectoryName(here), "..", "..", "stubs", "update-server", "files", "event", "sample-event.json");

        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] arguments)
        {
            return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, arguments);
        }

        // Opens a modal window with open and, once it shows, drives it; returns what the driving threw.
        public static Exception Driving<T>(Action open, Action<T> drive) where T : Form
        {
            Exception failure = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null)
                {
                    return;
                }
                timer.Stop();
                try
                {
                    drive(form);
                }
                catch (Exception error)
                {
                    failure = error;
                    form.Close();
                }
            };
            timer.Start();
            try
            {
                open();
            }
            finally
            {
                timer.Dispose();
            }
            return failure;
        }

        // Runs the action and answers each modal window it opens with the button given; returns their captions.
        public static List<string> Answering(DialogResult answer, Action action)
        {
            var captions = new List<string>();
            var known = Application.OpenForms.Cast<Form>().ToList();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Except(known).Where(f => f.Modal).ToList())
                {
                    captions.Add(form.Text);
                    form.DialogResult = answer;
                    form.Close();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return captions;
        }
    }
}

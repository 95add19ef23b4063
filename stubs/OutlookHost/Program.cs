// Stand-in for Outlook as the host program that loads a COM add-in through Add-in Express, and for
// regasm, which registers it. Outlook is not rebuilt: typed commands stand for a person's clicks.
//   OutlookHost register PATH | unregister PATH
//   OutlookHost VERSION, then one command a line from standard input:
//     a control's field name (clicks it), controls, new appointment, items, quit
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using AddinExpress.MSO;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Win32;

namespace OutlookHost
{
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            if (args[0] == "register" || args[0] == "unregister")
            {
                Register(args[0] == "register", args[1]);
                return;
            }

            var addins = new List<ADXAddinModule>();
            using (var key = Registry.CurrentUser.OpenSubKey(ADXAddinModule.AddinsKey))
                foreach (var progId in key == null ? new string[0] : key.GetSubKeyNames())
                    using (var addinKey = key.OpenSubKey(progId))
                    {
                        if (!3.Equals(addinKey.GetValue("LoadBehavior"))) continue;
                        var assembly = LoadAddin((string)addinKey.GetValue("Path"));
                        var type = assembly.GetTypes().First(t => string.Equals(ADXAddinModule.ProgId(t), progId, StringComparison.OrdinalIgnoreCase));
                        var addin = (ADXAddinModule)Activator.CreateInstance(type);
                        if (Start(addin, args[0])) addins.Add(addin);
                    }
            Console.WriteLine("Outlook {0} started with {1} add-in(s)", args[0], addins.Count);

            string line;
            while ((line = Console.ReadLine()) != null && line != "quit")
                foreach (var addin in addins)
                    Command(addin, line.Trim());
        }

        /// <summary>
        /// What regasm does for a COM add-in: calls the [ComRegisterFunction] or
        /// [ComUnregisterFunction] methods of the assembly with each type that has them.
        /// </summary>
        public static void Register(bool register, string path)
        {
            var attribute = register ? typeof(ComRegisterFunctionAttribute) : typeof(ComUnregisterFunctionAttribute);
            foreach (var type in LoadAddin(path).GetTypes())
                foreach (var method in type.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static))
                    if (method.IsDefined(attribute, false))
                    {
                        method.Invoke(null, new object[] { type });
                        Console.WriteLine("{0} {1}", register ? "Registered" : "Unregistered", type.FullName);
                    }
        }

        /// <summary>
        /// Loads the add-in's assembly; the assemblies that it needs come from its own folder.
        /// </summary>
        private static Assembly LoadAddin(string path)
        {
            var folder = Path.GetDirectoryName(Path.GetFullPath(path));
            AppDomain.CurrentDomain.AssemblyResolve += (sender, e) =>
            {
                var file = Path.Combine(folder, new AssemblyName(e.Name).Name + ".dll");
                return File.Exists(file) ? Assembly.LoadFrom(file) : null;
            };
            return Assembly.LoadFrom(Path.GetFullPath(path));
        }

        /// <summary>
        /// Loads the add-in into a new stand-in Outlook of that version, as Add-in Express does:
        /// places the command-bar controls, then raises AddinInitialize and AddinStartupComplete.
        /// False when the add-in throws on the way, which unloads it.
        /// </summary>
        public static bool Start(ADXAddinModule addin, string version)
        {
            addin.HostApplication = new _Application(version);
            addin.HostVersion = version;
            var bars = Controls(addin).Select(f => f.GetValue(addin)).OfType<ADXCommandBarBase>().ToList();
            foreach (var bar in bars)
                foreach (var control in bar.Controls.OfType<ADXCommandBarControl>())
                {
                    control.Left = 4 + 100 * bar.Controls.IndexOf(control);
                    control.Top = 30 + 26 * bars.IndexOf(bar);
                    control.Height = 22;
                }
            return Report(addin, addin.Initialize) && Report(addin, addin.StartupComplete);
        }

        /// <summary>
        /// Runs one typed command against the add-in and its Outlook.
        /// </summary>
        public static void Command(ADXAddinModule addin, string line)
        {
            var outlook = (_Application)addin.HostApplication;
            switch (line)
            {
                case "controls":
                    foreach (var field in Controls(addin))
                    {
                        var c = (ADXControl)field.GetValue(addin);
                        Console.WriteLine("{0} \"{1}\" enabled={2} visible={3}", field.Name, c.Caption, c.Enabled, c.Visible);
                    }
                    return;
                case "new appointment":
                    ((_AppointmentItem)outlook.CreateItem(OlItemType.olAppointmentItem)).Display();
                    return;
                case "items":
                    foreach (var item in outlook.Items)
                    {
                        Console.WriteLine("Appointment {0}", outlook.Items.IndexOf(item) + 1);
                        item.Print();
                    }
                    return;
            }

            var target = Controls(addin).FirstOrDefault(f => f.Name == line);
            if (target == null)
            {
                Console.WriteLine("Unknown command: {0}", line);
                return;
            }
            var control = (ADXControl)target.GetValue(addin);
            if (!control.Enabled || !control.Visible)
                Console.WriteLine("{0} is {1}", line, control.Enabled ? "hidden" : "disabled");
            else
                Report(addin, () => Console.WriteLine(control.Press() ? "Clicked {0}" : "{0} can't be clicked", line));
        }

        private static IEnumerable<FieldInfo> Controls(ADXAddinModule addin)
        {
            return addin.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(f => typeof(ADXControl).IsAssignableFrom(f.FieldType));
        }

        /// <summary>
        /// Prints an exception thrown by the add-in, as Add-in Express reports one.
        /// </summary>
        private static bool Report(ADXAddinModule addin, Action action)
        {
            try
            {
                action();
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine("{0}: {1}: {2}", addin.AddinName, e.GetType().Name, e.Message);
                return false;
            }
        }
    }
}

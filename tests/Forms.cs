using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The forms share the registry, My Videos and the progress store, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RennoLix.Tests
{
    /// <summary>
    /// Drives Form1 as the program does: shown (so Load runs), with its private handlers called.
    /// </summary>
    static class Forms
    {
        public static Form1 Loaded()
        {
            Form1 form = new Form1();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Field<T>(Form1 form, string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public static void SetField(Form1 form, string name, object value)
        {
            typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, value);
        }

        public static object Call(Form1 form, string name, params object[] args)
        {
            return typeof(Form1).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        /// <summary>
        /// Clicks a handler that ends by handing a document to the Windows shell, which throws
        /// Win32Exception under Mono; what the handler wrote before that is left to be checked.
        /// </summary>
        public static void ClickUpToShell(Form1 form, string handler)
        {
            try
            {
                Call(form, handler, null, EventArgs.Empty);
            }
            catch (TargetInvocationException e) when (e.InnerException is Win32Exception)
            {
            }
        }
    }
}

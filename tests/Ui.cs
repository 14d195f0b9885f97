using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// WinForms and Ebcdic.ThisSettings are shared by every test: run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Reaches the designer's private controls and handlers, as a user's click would.</summary>
    public static class Ui
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static T Get<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, Any);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        public static object Call(object o, string method, params object[] args)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(method, Any);
                if (m != null) return m.Invoke(o, args);
            }
            throw new MissingMethodException(o.GetType().Name, method);
        }

        /// <summary>An MDI parent for viewers that look for theirs.</summary>
        public static Form MdiParent()
        {
            var f = new Form { IsMdiContainer = true };
            f.Show();
            return f;
        }

        /// <summary>Runs act on the first open form that matches, once a modal dialog shows it; Dispose stops the wait.</summary>
        public static Timer WhenShown(Func<Form, bool> match, Action<Form> act)
        {
            var t = new Timer { Interval = 50 };
            t.Tick += delegate
            {
                Form d = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && match(x));
                if (d != null) { t.Stop(); t.Dispose(); act(d); }
            };
            t.Start();
            return t;
        }

        /// <summary>Shows a viewer as an MDI child and lets its Load handler run.</summary>
        public static T Show<T>(T child, Form parent) where T : Form
        {
            child.MdiParent = parent;
            child.Show();
            Application.DoEvents();
            return child;
        }
    }
}

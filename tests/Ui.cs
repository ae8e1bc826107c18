using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Prilelix.EasyControl.ClassControl;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestFramework("Prilelix.Tests.Framework", "Prilelix.Tests")]

namespace Prilelix.Tests
{
    // xUnit's own framework, made before any test: as Program.Main does before its first form, keeps
    // WinForms from installing its context, on which a blocking web service call under Mono can hang.
    public class Framework : Xunit.Sdk.XunitTestFramework
    {
        public Framework(Xunit.Abstractions.IMessageSink messageSink) : base(messageSink)
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
        }
    }

    // Drives the forms as a user would: runs a handler while answering the message boxes and
    // working the dialogs it opens.
    static class Ui
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        // The session of the seeded owner, as a login leaves it.
        public static void LogInOwner()
        {
            FormBase.Host = "127.0.0.1";
            FormBase.Port = 19000;
            FormBase.UserId = 1;
            FormBase.UserParentId = 0;
            FormBase.ProductId = "PX0001";
            FormBase.ProductKey = 1;
            FormBase.IsOwner = true;
            FormBase.IsAdmin = true;
            FormBase.ListProductCode = new[] { "PX0001" };
            FormBase.ListProductKey = new System.Collections.ArrayList { 1L };
            FormBase.Camera = Prilelix.DAL.Domain.Prilelix.Camera.GetByPrimaryKey(1);
        }

        // How the message boxes are answered.
        public static DialogResult Reply = DialogResult.Yes;

        // Runs the action; each message box that opens is answered with Reply and its text recorded, and
        // each dialog of a type named in dialogs is worked by its handler once.
        public static List<string> Run(Action action, params (string Type, Action<Form> Work)[] dialogs)
        {
            var messages = new List<string>();
            var handled = new HashSet<Form>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!form.Visible || !handled.Add(form))
                        continue;
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        messages.Add((string)form.GetType().GetField("msgbox_text", Members).GetValue(form));
                        Button reply = form.Controls.OfType<Button>().FirstOrDefault(b => b.Text == Reply.ToString())
                            ?? form.Controls.OfType<Button>().First();
                        reply.PerformClick();
                        continue;
                    }
                    var work = dialogs.FirstOrDefault(d => d.Type == form.GetType().Name);
                    if (work.Work == null)
                    {
                        handled.Remove(form);
                        continue;
                    }
                    work.Work(form);
                    if (form.Visible)
                        form.Close();
                }
            };
            timer.Start();
            try
            {
                action();
                Application.DoEvents();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return messages;
        }

        public static object Call(object target, string method, params object[] args)
        {
            MethodInfo info = target.GetType().GetMethod(method, Members);
            if (info == null)
                throw new MissingMethodException(target.GetType().Name, method);
            try
            {
                return info.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        // A click handler of the control or form, as the click raises it.
        public static void Click(object target, string method)
        {
            Call(target, method, null, EventArgs.Empty);
        }

        public static T Get<T>(object target, string field)
        {
            Type type = target.GetType();
            while (type.GetField(field, Members) == null)
                type = type.BaseType;
            return (T)type.GetField(field, Members).GetValue(target);
        }

        // Sends through the client and waits for the device server's answer.
        public static string Answer(CClientSocket client, Action send)
        {
            var answered = new System.Threading.ManualResetEvent(false);
            CClientSocket.ConnectionDelegate onRead = s => answered.Set();
            client.OnRead += onRead;
            send();
            bool got = answered.WaitOne(3000);
            client.OnRead -= onRead;
            return got ? client.ReceivedText : null;
        }
    }
}

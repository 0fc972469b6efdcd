using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Torderel.Framework.ApplicationModel;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.WorkItemModel;
using Xunit;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow.Tests
{
    /// <summary>
    /// The shell application configured like the launcher with the company analysis plug-in (this assembly's .config), run on
    /// its own UI thread; the tests reach its root work item and run the work items there by their ids.
    /// </summary>
    public sealed class ShellFixture : IDisposable
    {
        private readonly Thread thread;
        private Form shell;
        private Exception failure;

        public ShellFixture()
        {
            // a fresh case store (appSettings Torderel.Raltevan.Unternehmensanalyse.DataPath of this assembly's .config)
            if (System.IO.Directory.Exists(DataFolder))
                System.IO.Directory.Delete(DataFolder, true);
            var ready = new ManualResetEvent(false);
            ShellApplication<UIWorkItem> application = null;
            this.thread = new Thread(() =>
            {
                try
                {
                    using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
                    {
                        timer.Tick += (s, e) =>
                        {
                            Form form = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "ShellForm" && f.Visible);
                            if (form == null) return;
                            timer.Stop();
                            this.shell = form;
                            ready.Set();
                        };
                        timer.Start();
                        application = new ShellApplication<UIWorkItem>();
                        this.ShellApp = application;
                        application.Run();
                    }
                }
                catch (Exception ex)
                {
                    this.failure = ex;
                    ready.Set();
                }
            });
            this.thread.SetApartmentState(ApartmentState.STA);
            this.thread.IsBackground = true;
            this.thread.Start();
            Assert.True(ready.WaitOne(90000), "the shell did not come up");
            Assert.True(this.failure == null, "the shell failed: " + this.failure);
        }

        /// <summary>The case store's folder (the relative setting is taken beside the program).</summary>
        public static readonly string DataFolder = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "anse-test-data");

        public ShellApplication<UIWorkItem> ShellApp { get; private set; }

        public UIWorkItem Root => ShellApp.RootWorkItem;

        /// <summary>The work item registered under the id, created under the root work item by the work item manager.</summary>
        public T GetWorkItem<T>(string id) where T : class
        {
            return OnUi(() => (T)(object)Root.Services.Get<IWorkItemManager>().GetWorkItem(Root, id));
        }

        public T OnUi<T>(Func<T> function)
        {
            try
            {
                return (T)this.shell.Invoke(function);
            }
            catch (System.Reflection.TargetInvocationException ex) when (ex.InnerException != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }

        public void OnUi(Action action)
        {
            OnUi<object>(() => { action(); return null; });
        }

        /// <summary>Starts the action on the UI thread (it may show a modal dialog) and returns at once.</summary>
        public IAsyncResult Start(Action action)
        {
            return this.shell.BeginInvoke(action);
        }

        public void Finish(IAsyncResult started)
        {
            Assert.True(started.AsyncWaitHandle.WaitOne(30000), "the call did not end");
            this.shell.EndInvoke(started);
        }

        /// <summary>A shown form other than the shell and the given ones (e.g. a message box), waited for.</summary>
        public Form WaitForNewForm(IAsyncResult running, params Form[] known)
        {
            DateTime end = DateTime.UtcNow.AddSeconds(30);
            while (DateTime.UtcNow < end)
            {
                if (running.IsCompleted)
                {
                    Finish(running);
                    throw new InvalidOperationException("the call ended without showing a form");
                }
                Form form = OnUi(() => Application_OpenForms().FirstOrDefault(f => f.Visible && f != this.shell && !known.Contains(f)));
                if (form != null) return form;
                Thread.Sleep(100);
            }
            throw new TimeoutException("no new form was shown");
        }

        /// <summary>Cancels the running wizard: its question (00076) answered Yes.</summary>
        public void CancelWizard(Form wizard, IAsyncResult running)
        {
            IAsyncResult cancel = Start(() => Find<Button>(wizard, "btnCancel").PerformClick());
            Form question = WaitForNewForm(cancel, wizard);
            OnUi(() => MessageTests.AllControls(question).OfType<Button>().First(b => b.Text.Replace("&", "") == "Yes").PerformClick());
            Finish(cancel);
            Finish(running);
        }

        /// <summary>The shown form holding a control of the given name (a dialog), waited for.</summary>
        public Form WaitForFormWith(string controlName, IAsyncResult running)
        {
            DateTime end = DateTime.UtcNow.AddSeconds(30);
            while (DateTime.UtcNow < end)
            {
                if (running != null && running.IsCompleted)
                {
                    Finish(running);
                    running = null;
                }
                Form form = OnUi(() => Application_OpenForms().FirstOrDefault(f => f.Visible && f.Controls.Find(controlName, true).Length > 0));
                if (form != null) return form;
                Thread.Sleep(100);
            }
            throw new TimeoutException("no form with " + controlName + " was shown");
        }

        /// <summary>The shown form of the given type name (a dialog), waited for.</summary>
        public Form WaitForForm(string typeName, IAsyncResult running)
        {
            DateTime end = DateTime.UtcNow.AddSeconds(30);
            while (DateTime.UtcNow < end)
            {
                if (running.IsCompleted)
                {
                    Finish(running);
                    throw new InvalidOperationException("the call ended without showing " + typeName);
                }
                Form form = OnUi(() => Application_OpenForms().FirstOrDefault(f => f.GetType().Name == typeName && f.Visible));
                if (form != null) return form;
                Thread.Sleep(100);
            }
            throw new TimeoutException("no " + typeName + " was shown");
        }

        private static Form[] Application_OpenForms()
        {
            return System.Windows.Forms.Application.OpenForms.Cast<Form>().ToArray();
        }

        /// <summary>The text of a shown message box (Mono's message box paints it; it keeps it in its field msgbox_text).</summary>
        public string MessageText(Form box)
        {
            return OnUi(() => box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(box) as string);
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public void Dispose()
        {
            try
            {
                if (this.shell != null && !this.shell.IsDisposed)
                    this.shell.BeginInvoke(new Action(() => this.shell.Close()));
                this.thread.Join(30000);
            }
            catch (InvalidOperationException)
            {
            }

        }
    }

    [CollectionDefinition("Shell")]
    public class ShellCollection : ICollectionFixture<ShellFixture>
    {
    }
}

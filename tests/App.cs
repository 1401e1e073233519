using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Sites;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Starts the sites stand-in (as the program's proxy) and a UI thread with a message loop, on
    /// which the tests create and drive the real MediaStreamer form.
    /// </summary>
    public class App : IDisposable
    {
        public static readonly string Home = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/Media Streamer";
        public readonly SitesServer Sites;
        private readonly Control invoker;

        public App()
        {
            if (Directory.Exists(Home)) Directory.Delete(Home, true);
            ThreadPool.SetMinThreads(32, 32);
            // Assembly requests whose names start with mono-webkit get the assembly holding
            // Mono.WebKit.WebBrowser; any other name falls through with null.
            AppDomain.CurrentDomain.AssemblyResolve += (s, e) => e.Name.StartsWith("mono-webkit") ? typeof(Mono.WebKit.WebBrowser).Assembly : null;
            Sites = new SitesServer(Path.Combine(Path.GetDirectoryName(new Uri(typeof(App).Assembly.CodeBase).LocalPath), "catalogue.txt"), 2);
            Sites.Start(0);
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", Sites.Port);
            var ready = new ManualResetEvent(false);
            Control created = null;
            // The control's handle is created on this thread before Application.Run, so Invoke on
            // it runs delegates there. ready keeps the constructor waiting until invoker can be
            // set.
            var thread = new Thread(() => { created = new Control(); created.CreateControl(); ready.Set(); Application.Run(); }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            invoker = created;
        }

        public T OnUi<T>(Func<T> action) { return (T)invoker.Invoke(action); }
        public void OnUi(Action action) { invoker.Invoke(action); }

        /// <summary>Calls one of the form's own handlers or methods on the UI thread.</summary>
        public object Call(object target, string method, params object[] arguments)
        {
            // Takes the first method with that name and argument count, whatever its parameter
            // types, and throws if none matches.
            MethodInfo info = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).First(m => m.Name == method && m.GetParameters().Length == arguments.Length);
            return OnUi(() => info.Invoke(target, arguments));
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);
        }

        public void WaitFor(Func<bool> condition, string what, int seconds = 90)
        {
            var clock = Stopwatch.StartNew();
            while (!OnUi(condition))
            {
                if (clock.Elapsed.TotalSeconds > seconds) throw new TimeoutException("Waited in vain for " + what);
                Thread.Sleep(200);
            }
        }

        public void Dispose() { }
    }

    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<App> { }
}

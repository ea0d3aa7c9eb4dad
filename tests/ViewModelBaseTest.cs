/*
 * Checks that SetProperty raises PropertyChanged only when the value differs, including null, and
 * that a change made on a worker thread is reported on the test thread.
 */
using System.Collections.Generic;
using System.Threading;
using System.Windows.Threading;
using Norritix.Mobile.Wpf.Mvvm;
using Xunit;

public class ViewModelBaseTest
{
    class Person : ViewModelBase
    {
        string name;
        public string Name { get => name; set => SetProperty(ref name, value); }
    }

    [Fact]
    public void SetPropertyTellsEachNewValueOnce()
    {
        var person = new Person { Name = "Ada" };
        var told = new List<string>();
        Thread toldOn = null;
        person.PropertyChanged += (s, e) => { told.Add(e.PropertyName + "=" + person.Name); toldOn = Thread.CurrentThread; };
        person.Name = "Ada";
        person.Name = null;
        person.Name = null;
        person.Name = "Grace";
        var worker = new Thread(() => person.Name = "Bo");
        worker.Start();
        worker.Join();
        // Background priority queues the exit behind pending work, so Run handles anything already
        // posted before it returns.
        Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, new System.Action(Dispatcher.ExitAllFrames));
        Dispatcher.Run();
        // Name= comes from the first null; the repeated Ada and the second null add nothing.
        Assert.Equal(new[] { "Name=", "Name=Grace", "Name=Bo" }, told);
        Assert.Equal(Thread.CurrentThread, toldOn);
    }
}

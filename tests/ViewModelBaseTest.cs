using System.Collections.Generic;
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
        person.PropertyChanged += (s, e) => told.Add(e.PropertyName + "=" + person.Name);
        person.Name = "Ada";
        person.Name = null;
        person.Name = null;
        person.Name = "Grace";
        Assert.Equal(new[] { "Name=", "Name=Grace" }, told);
    }
}

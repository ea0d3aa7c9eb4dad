/*
 * Assigns each command-line argument to a Person's Name in turn and prints every change
 * notification it raises, as the property name and the current value.
 */
using System;
using Norritix.Mobile.Wpf.Mvvm;

class Person : ViewModelBase
{
    string name;
    public string Name { get => name; set => SetProperty(ref name, value); }
}

static class Program
{
    static void Main(string[] args)
    {
        var person = new Person();
        person.PropertyChanged += (s, e) => Console.WriteLine(e.PropertyName + ": " + person.Name);
        foreach (var name in args)
        {
            person.Name = name;
        }
    }
}

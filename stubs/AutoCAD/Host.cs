// Stand-in for AutoCAD, the host: loads the plug-in (first argument) into a drawing of the layers named
// by the other arguments, then runs the [CommandMethod] typed on each line and prints the current layer.
using System;
using System.Linq;
using System.Reflection;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

static class Host
{
    [STAThread]
    static void Main(string[] args)
    {
        var methods = Assembly.LoadFrom(args[0]).GetTypes().SelectMany(type => type.GetMethods()).ToList();
        var document = Application.DocumentManager.MdiActiveDocument = new Document(args.Skip(1).ToArray());
        string name;
        Console.Write("Command: ");
        while ((name = Console.ReadLine()) != null)
        {
            var method = methods.Find(m => string.Equals(
                m.GetCustomAttribute<CommandMethodAttribute>()?.GlobalName, name.Trim(), StringComparison.OrdinalIgnoreCase));
            if (method == null)
            {
                Console.WriteLine("Unknown command: " + name);
            }
            else
            {
                // A new instance per call; AutoCAD keeps one per document.
                method.Invoke(method.IsStatic ? null : Activator.CreateInstance(method.DeclaringType), null);
                Console.WriteLine("\nCurrent layer: " + ((LayerTableRecord)document.Database.Clayer.Object).Name);
            }
            Console.Write("Command: ");
        }
    }
}

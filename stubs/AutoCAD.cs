// Stand-in for AutoCAD, which can't run here: only the members the plug-in calls, and a Main
// that loads the plug-in DLL as NETLOAD does and runs the commands typed on standard input.
using System;
using System.Linq;
using System.Reflection;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.Runtime
{
    [AttributeUsage(AttributeTargets.Method)]
    public class CommandMethodAttribute : Attribute
    {
        public CommandMethodAttribute(string globalName)
        {
            GlobalName = globalName;
        }

        public string GlobalName { get; }
    }
}

namespace Autodesk.AutoCAD.EditorInput
{
    public class Editor
    {
        public void WriteMessage(string message)
        {
            // This stub writes to standard output, where AutoCAD shows the message on its command
            // line.
            Console.Write(message);
        }
    }
}

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Transaction : IDisposable
    {
        /// <summary>
        /// Commit is empty in this stub, so nothing is stored, unlike AutoCAD, where it makes the
        /// transaction's changes permanent in the drawing database.
        /// </summary>
        public void Commit()
        {
        }

        public void Dispose()
        {
        }
    }

    public class TransactionManager
    {
        public Transaction StartTransaction()
        {
            return new Transaction();
        }
    }

    public class Database
    {
        public TransactionManager TransactionManager { get; } = new TransactionManager();
    }
}

namespace Autodesk.AutoCAD.ApplicationServices
{
    public class Document
    {
        public DatabaseServices.Database Database { get; } = new DatabaseServices.Database();
        public EditorInput.Editor Editor { get; } = new EditorInput.Editor();
    }

    public class DocumentCollection
    {
        public Document MdiActiveDocument { get; } = new Document();
    }

    namespace Core
    {
        public static class Application
        {
            public static DocumentCollection DocumentManager { get; } = new DocumentCollection();
        }
    }
}

public static class Program
{
    // args[0]: the plug-in DLL. Then one command name a line, in any letter case.
    public static void Main(string[] args)
    {
        var commands = Assembly.LoadFrom(args[0]).GetTypes()
            .SelectMany(type => type.GetMethods())
            .Where(method => method.GetCustomAttribute<CommandMethodAttribute>() != null)
            .ToDictionary(method => method.GetCustomAttribute<CommandMethodAttribute>().GlobalName,
                StringComparer.OrdinalIgnoreCase);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string name = line.Trim();
            if (commands.TryGetValue(name, out MethodInfo method))
            {
                method.Invoke(Activator.CreateInstance(method.DeclaringType), null);
            }
            else
            {
                Console.WriteLine("Unknown command \"" + name.ToUpper() + "\".");
            }
        }
    }
}

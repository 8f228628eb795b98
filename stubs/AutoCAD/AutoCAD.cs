// Stand-in for AutoCAD: only the members of its .NET API that the plug-in calls, over a drawing held in memory.
using System;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum OpenMode { ForRead, ForWrite }

    public struct ObjectId
    {
        internal DBObject Object;
    }

    public class DBObject
    {
        public ObjectId ObjectId { get; internal set; }

        public void UpgradeOpen() { }
    }

    public class LayerTableRecord : DBObject
    {
        public string Name { get; set; }
    }

    // Layer names are case-insensitive, as in AutoCAD.
    public class LayerTable : DBObject
    {
        private readonly List<ObjectId> _ids = new List<ObjectId>();

        /// <summary>
        /// A missing name gives a default ObjectId with a null Object here, whereas AutoCAD's
        /// symbol-table indexer throws.
        /// </summary>
        public ObjectId this[string name] =>
            _ids.Find(id => string.Equals(((LayerTableRecord)id.Object).Name, name, StringComparison.OrdinalIgnoreCase));

        public bool Has(string name) => this[name].Object != null;

        /// <summary>
        /// This stub does not check for duplicate names or for write mode, whereas AutoCAD's Add
        /// rejects both with an exception.
        /// </summary>
        public ObjectId Add(LayerTableRecord record)
        {
            record.ObjectId = new ObjectId { Object = record };
            _ids.Add(record.ObjectId);
            return record.ObjectId;
        }

        public IEnumerator<ObjectId> GetEnumerator() => _ids.GetEnumerator();
    }

    // A new drawing holds layer "0", current.
    public class Database
    {
        public Database()
        {
            var layers = new LayerTable();
            layers.ObjectId = new ObjectId { Object = layers };
            LayerTableId = layers.ObjectId;
            Clayer = layers.Add(new LayerTableRecord { Name = "0" });
        }

        public ObjectId LayerTableId { get; }

        public ObjectId Clayer { get; set; }
    }

    public class Transaction : IDisposable
    {
        public DBObject GetObject(ObjectId id, OpenMode mode) => id.Object;

        public void AddNewlyCreatedDBObject(DBObject obj, bool add) { }

        public void Commit() { }

        /// <summary>
        /// Changes apply at once here, so disposing without Commit undoes nothing, unlike AutoCAD,
        /// which aborts the transaction.
        /// </summary>
        public void Dispose() { }
    }

    public class TransactionManager
    {
        public Transaction StartTransaction() => new Transaction();
    }
}

namespace Autodesk.AutoCAD.EditorInput
{
    // Writes to standard output, AutoCAD's command line here.
    public class Editor
    {
        public void WriteMessage(string message) => Console.Write(message);
    }
}

namespace Autodesk.AutoCAD.ApplicationServices.Core
{
    using Autodesk.AutoCAD.DatabaseServices;
    using Autodesk.AutoCAD.EditorInput;

    public static class Application
    {
        public static DocumentCollection DocumentManager { get; } = new DocumentCollection();
    }

    public class DocumentCollection
    {
        public Document MdiActiveDocument { get; set; } = new Document();
    }

    // A drawing holding layer "0" and the layers named.
    public class Document
    {
        public Document(params string[] layerNames)
        {
            foreach (var name in layerNames)
            {
                ((LayerTable)Database.LayerTableId.Object).Add(new LayerTableRecord { Name = name });
            }
        }

        public Database Database { get; } = new Database();

        public Editor Editor { get; } = new Editor();

        public TransactionManager TransactionManager { get; } = new TransactionManager();
    }
}

namespace Autodesk.AutoCAD.Runtime
{
    public class CommandMethodAttribute : Attribute
    {
        public CommandMethodAttribute(string globalName)
        {
            GlobalName = globalName;
        }

        public string GlobalName { get; }
    }
}

/*
 * Lists the names of all layers in the active drawing by opening its layer table for read inside a
 * transaction and reading each record's name. The transaction is disposed without Commit, which
 * aborts it, and only reads happen. The names are copied into a new list, so the result stays
 * usable after the transaction ends.
 */
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using System.Collections.Generic;

namespace CleanCodeLayer.LayerProviders
{
    public class ActiveDrawingLayerProvider : ILayerProvider
    {
        public IList<string> GetLayers()
        {
            var document = Application.DocumentManager.MdiActiveDocument;
            var database = document.Database;
            var layerNames = new List<string>();

            using (Transaction transaction = document.TransactionManager.StartTransaction())
            {
                // Open the Layer table for read.
                var layers = (LayerTable)transaction.GetObject(database.LayerTableId, OpenMode.ForRead);

                foreach (var objectId in layers)
                {
                    var layerTableRecord = (LayerTableRecord)transaction.GetObject(objectId, OpenMode.ForRead);

                    layerNames.Add(layerTableRecord.Name);
                }
            }

            return layerNames;
        }
    }
}

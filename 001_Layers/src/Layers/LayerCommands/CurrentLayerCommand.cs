/*
 * Makes the named layer the drawing's current layer, creating it first if the layer table lacks
 * it. GetProperty reads a selector's SelectedLayer, and Execute casts its parameter to a layer
 * name and does all work inside a transaction.
 */
using Autodesk.AutoCAD.DatabaseServices;
using System;

namespace CleanCodeLayer.LayerCommands
{
    public class CurrentLayerCommand : ILayerSelectorCommand
    {
        public CurrentLayerCommand()
        {
            GetProperty = (x) => x.SelectedLayer;
        }

        public Func<ILayerSelector, object> GetProperty { get; set; }

        public void Execute(object parameter)
        {
            // A parameter that is not a string throws InvalidCastException before any transaction
            // starts.
            var layerName = (string)parameter;

            Autocad.Active.UsingTransaction(
                transaction =>
                {
                    // Open the Layer table for read.
                    var layers = (LayerTable)transaction.GetObject(Autocad.Active.Database.LayerTableId, OpenMode.ForRead);

                    LayerTableRecord layer;

                    if (layers.Has(layerName))
                    {
                        layer = (LayerTableRecord)transaction.GetObject(layers[layerName], OpenMode.ForRead);
                    }
                    else
                    {
                        layer = new LayerTableRecord()
                        {
                            Name = layerName
                        };

                        // The table was opened for read, so it must be upgraded to write before
                        // Add, and the new record is then handed to the transaction.
                        layers.UpgradeOpen();
                        layers.Add(layer);
                        transaction.AddNewlyCreatedDBObject(layer, true);
                    }

                    // Set it current layer
                    Autocad.Active.Database.Clayer = layer.ObjectId;
                });
        }
    }
}

/*
 * Writes layer names to the editor, each on its own line. GetProperty reads a selector's
 * AllLayers, and Execute casts its parameter to a string sequence and prints each name.
 */
using System;
using System.Collections.Generic;

namespace CleanCodeLayer.LayerCommands
{
    internal class LayersToEditorCommand : ILayerSelectorCommand
    {
        public Func<ILayerSelector, object> GetProperty { get; set; }

        public LayersToEditorCommand()
        {
            GetProperty = (x) => x.AllLayers;
        }

        public void Execute(object parameter)
        {
            var layers = (IEnumerable<string>)parameter;

            foreach (string layer in layers)
            {
                Autocad.Active.Editor.WriteMessage("\n" + layer);
            }
        }
    }
}

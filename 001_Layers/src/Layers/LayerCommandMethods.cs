/*
 * Registers two AutoCAD commands that open the same modal layer dialog, filled from the active
 * drawing, and differ only in the command object it runs on OK.
 */
using Autodesk.AutoCAD.Runtime;
using CleanCodeLayer.LayerCommands;
using CleanCodeLayer.LayerProviders;

namespace CleanCodeLayer
{
    public class LayerCommandMethods
    {
        [CommandMethod("SetCurrentLayer")]
        public void SetCurrentLayer() => ShowLayerSelector(new CurrentLayerCommand());

        [CommandMethod("ListLayers")]
        public void ListLayers() => ShowLayerSelector(new LayersToEditorCommand());

        private static void ShowLayerSelector(ILayerSelectorCommand command)
        {
            // A form shown modally is not disposed when it closes, so the using block disposes it.
            using (var dialog = new LayerSelectorClean(new ActiveDrawingLayerProvider(), command))
            {
                dialog.ShowDialog();
            }
        }
    }
}

/*
 * Command that draws its input from a layer selector property.
 */
using System;

namespace CleanCodeLayer.LayerCommands
{
    public interface ILayerSelectorCommand
    {
        Func<ILayerSelector, object> GetProperty { get; set; }

        void Execute(object parameter);
    }
}

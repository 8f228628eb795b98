/*
 * Lets a layer command read the chosen layer and every listed layer.
 */
using System.Collections.Generic;

namespace CleanCodeLayer
{
    public interface ILayerSelector
    {
        string SelectedLayer { get; }

        IEnumerable<string> AllLayers { get; }
    }
}

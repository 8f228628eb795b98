/*
 * Contract for any source that returns a list of layer names.
 */
using System.Collections.Generic;

namespace CleanCodeLayer.LayerProviders
{
    public interface ILayerProvider
    {
        IList<string> GetLayers();
    }
}

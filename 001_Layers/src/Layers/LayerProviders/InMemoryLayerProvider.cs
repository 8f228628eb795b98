/*
 * Returns a fixed list of four layer names without touching AutoCAD, building a new list on each
 * call.
 */
using System.Collections.Generic;

namespace CleanCodeLayer.LayerProviders
{
    public class InMemoryLayerProvider : ILayerProvider
    {
        public IList<string> GetLayers()
        {
            return new List<string>()
            {
                "C-ALGN-ROAD-BRNG",
                "C-ALGN-ROAD-CURV",
                "C-ALGN-SSWR-GEOM",
                "C-ALGN-SSWR-TEXT"
            };
        }
    }
}

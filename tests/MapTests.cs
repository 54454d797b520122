/*
 * Builds a new Areas and checks it: keys are exactly 1 to 46, every connection points to an
 * existing key, and region lists agree with each area's region field in both directions.
 */
using System.Linq;
using world_domination;
using Xunit;

public class MapTests
{
    [Fact]
    public void Map_has_areas_1_to_46_with_valid_connections_and_regions()
    {
        Areas map = new Areas();

        // Sorting the keys makes the check ignore dictionary order.
        Assert.Equal(Enumerable.Range(1, 46), map.areas.Keys.OrderBy(k => k));
        foreach (Area area in map.areas.Values)
        {
            Assert.All(area.connections, c => Assert.True(map.areas.ContainsKey(c), area.name + " -> " + c));
        }
        foreach (var region in map.regions)
        {
            var named = map.areas.Where(a => a.Value.region == region.Key).Select(a => a.Key);
            // Both sides are sorted, so order in the region list doesn't matter, but a missing or
            // repeated key still fails.
            Assert.Equal(named.OrderBy(k => k), region.Value.OrderBy(k => k));
        }
        // Catches an area whose region has no entry in regions, which the loop above would miss.
        Assert.All(map.areas.Values, a => Assert.Contains(a.region, map.regions.Keys));
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using Xunit.Abstractions;

// ManageDB keeps its database in static state, so the test classes run one at a time, and in the
// order of their names, so that a run is the same each time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer("Tests.Shared.PoNazivu", "EnergetskiCertifikator.Tests")]

namespace Tests.Shared
{
    public class PoNazivu : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections)
        {
            return testCollections.OrderBy(c => c.DisplayName, StringComparer.Ordinal);
        }
    }
}

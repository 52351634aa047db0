using UnityEngine;
using Xunit;

// The stand-in is one shared world: tests run one at a time, each from an empty world.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class World {
    protected World() => Engine.Reset();
}

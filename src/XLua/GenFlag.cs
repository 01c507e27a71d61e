/*
 * GenFlag selects plain or GC-optimized generation; HotfixFlag selects stateless or stateful
 * hotfixes.
 */
namespace XLua
{
    public enum GenFlag
    {
        No = 0,
        GCOptimize = 1
    }

    public enum HotfixFlag
    {
        Stateless = 0,
        Stateful = 1
    }
}

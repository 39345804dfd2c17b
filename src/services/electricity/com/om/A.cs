namespace AndroidElectricity.A {
    
    /// <summary>
    /// The lookups that CRMAcountService.AmountsAndTrends.cs reads its operation names and numbers
    /// through. The code hides those values, and they are not restored here: every lookup throws.
    /// </summary>
    internal static class StringTable {
        
        internal static string Get(int key) {
            throw new System.NotSupportedException("hidden string " + key);
        }
    }
    
    internal static class IntTable {
        
        internal static int Get(int key) {
            throw new System.NotSupportedException("hidden number " + key);
        }
    }
}

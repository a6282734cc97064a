using UnityEngine;

public static class ExtensionMethods {
    /// <summary>
    /// Remap a value from one range to another
    /// </summary>
    /// <param name="value">Value.</param>
    /// <param name="from1">From lower bound</param>
    /// <param name="to1">From upper bound</param>
    /// <param name="from2">To lower bound</param>
    /// <param name="to2">To upper bound</param>
    public static float Remap(this float value, float from1, float to1, float from2, float to2) {
        // Example: 5 in 0..10 maps to 50 in 0..100. Equal from1 and to1 gives infinity or NaN.
        return (value - from1) / (to1 - from1) * (to2 - from2) + from2;
    }
}

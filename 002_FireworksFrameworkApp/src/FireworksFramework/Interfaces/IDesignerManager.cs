namespace FireworksFramework.Interfaces {
    /// <summary>
    /// The host that lists the designers; it hands itself to each of them.
    /// </summary>
    public interface IDesignerManager {
    }
}

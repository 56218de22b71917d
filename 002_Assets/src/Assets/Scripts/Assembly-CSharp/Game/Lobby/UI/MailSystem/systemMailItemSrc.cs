/// <summary>
/// A clickable component with no members of its own.
/// </summary>
public class systemMailItemSrc : MonoBehaviourClicker {
}

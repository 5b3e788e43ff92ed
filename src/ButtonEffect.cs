using UnityEngine;

/// <summary>
/// The menu's and the final level's button effect: the same pulse as ScaleBtnEffect.
/// </summary>
public class ButtonEffect : ScaleBtnEffect {
}

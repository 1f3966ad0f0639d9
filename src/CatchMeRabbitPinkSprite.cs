using UnityEngine;

/// <summary>
/// The pink level 10 rabbit's flip-book. It is CatchMeRabbitBlueSprite in full, including its
/// static startAnimation, which both colours share.
/// </summary>
public class CatchMeRabbitPinkSprite : CatchMeRabbitBlueSprite {
}

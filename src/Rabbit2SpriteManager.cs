using UnityEngine;

/// <summary>
/// Flip-book of the left-hand rabbits (tags rabbit2, rabbit3, rabbit6). It is Rabbit1SpriteManager
/// in full, including its static startAnimation, which both kinds share.
/// </summary>
public class Rabbit2SpriteManager : Rabbit1SpriteManager {
}

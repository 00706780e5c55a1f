/*
 * Declares a MonoBehaviour with no fields or methods.
 */
using UnityEngine;
using Galletro.Game.Systems;

public class SoundDefine : MonoBehaviour {
    



}

/*
 * An empty subclass makes the EasyAR image target base usable as a component.
 */
using UnityEngine;

namespace EasyAR
{
	public class ImageTargetBehaviour : ImageTargetBaseBehaviour
	{
	}
}

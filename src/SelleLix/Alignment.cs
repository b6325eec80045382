/*
 * Lists corner, middle-edge and no-placement options under the SelleLix namespace.
 */
using UnityEngine;

namespace SelleLix{
	public enum Alignment{
		None, LeftTop, RightTop, LeftBot, RightBot, MiddleTop, MiddleBot
	}
}

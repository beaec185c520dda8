using Microsoft.Xna.Framework;

namespace MonstersInSpace {

	/// <summary>
	/// An axis-aligned collision box in world units, from Min (top left) to Max (bottom right).
	/// </summary>
	public class BoundingRect {
		public Vector2 Min;
		public Vector2 Max;

		public bool Collides (BoundingRect r) {
			return Min.X < r.Max.X && r.Min.X < Max.X && Min.Y < r.Max.Y && r.Min.Y < Max.Y;
		}

		public bool Collides (BoundingCircle c) {
			return c.Collides (this);
		}
	}
}

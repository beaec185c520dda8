using Microsoft.Xna.Framework;

namespace MonstersInSpace {

	/// <summary>
	/// A collision circle in world units.
	/// </summary>
	public class BoundingCircle {
		public Vector2 Center;
		public float Radius;

		public bool Collides (BoundingCircle c) {
			return Vector2.DistanceSquared (Center, c.Center) < (Radius + c.Radius) * (Radius + c.Radius);
		}

		// The nearest point of the box to the centre decides: it lies inside the circle when they overlap.
		public bool Collides (BoundingRect r) {
			return Vector2.DistanceSquared (Center, Vector2.Clamp (Center, r.Min, r.Max)) < Radius * Radius;
		}
	}
}

/*
 * Models one game object (the player, a shot, a monster, a boss part, scenery or an effect) whose
 * behaviour kind B drives everything it does. The constructor sorts the kind into category flags
 * and picks a starting scale and mirroring. Behave then advances position, rotation, scale, colour
 * and fade for that kind, sets Trash once the object leaves its range, and returns the camera
 * offset, which the player kinds may change. UpdateBounding rebuilds the circle and box hit shapes
 * from the current position, origin, scale and rotation, and Collides tests those shapes against
 * another sprite's. Draw renders the object relative to the camera offset. Hit shapes are only as
 * current as the last UpdateBounding call, so that call belongs after Behave and before Collides.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace MonstersInSpace {

	/// <summary>
	/// Every piece of state is a public field, except the tiling flag and TestLoc. Other code reads
	/// and writes these fields directly, alongside the methods here.
	/// </summary>
	public class MSprite {
		/// <summary>
		/// Texture drawn by Draw. Its Width and Height also size several hit shapes, the step of
		/// the horizontal boss lasers and the origin reset of the boss7 claw parts.
		/// </summary>
		public Texture2D T;
		/// <summary>
		/// Pixel point within T that is placed at L. Draw passes it as the rotation origin, and
		/// Behave moves it for the boss7 claw and link kinds.
		/// </summary>
		public Vector2 C;	// origin
		/// <summary>
		/// World position. Draw subtracts the camera offset from it, and every Behave call ends by
		/// adding V * move to it.
		/// </summary>
		public Vector2 L;	// location
		/// <summary>
		/// Current behaviour kind. Wave kinds swap to their partner while bouncing, and Treasure,
		/// UpdateBounding and Behave all switch on the current value.
		/// </summary>
		public Behavior B;
		/// <summary>
		/// Tint for SpriteBatch. The main texture and the flash are multiplied by CM, but the
		/// shield overlay uses Col unfaded.
		/// </summary>
		public Color Col;
		/// <summary>
		/// Multiplies the screen scale in Draw and sizes many, but not all, hit shapes; starts at 1
		/// unless the constructor picks another value for the kind.
		/// </summary>
		public float S;		//scale
        /// <summary>
        /// Axis-aligned hit boxes rebuilt by UpdateBounding. Entries are reused between calls and
        /// the list is only grown or cleared, never trimmed.
        /// </summary>
        public List<BoundingRect> BB;
        /// <summary>
        /// Hit circles, managed the same way as BB.
        /// </summary>
        public List<BoundingCircle> BS;
		/// <summary>
		/// When set, Draw repeats T horizontally across the screen instead of culling it at the
		/// left edge.
		/// </summary>
		private Boolean Tile;
        /// <summary>
        /// The four category flags are set once in the constructor from the kind passed in, and
        /// Draw reads them to reset CM. Trash starts false and is only ever set to true in this
        /// class.
        /// </summary>
        public bool isashot, isamonster, isafixture, isaboss, Trash;
		/// <summary>
		/// Besides hit points, several kinds read HP as a parameter: the trail2 and bomb2 size, the
		/// explosion target size, the lifetime in calls of the vertical lasers, the start of the
		/// fire2 and fire3 window, and the claw swing radius.
		/// </summary>
		public int HP;
        /// <summary>
        /// Rotation passed to Draw. UpdateBounding also uses it to rotate the origin and to orient
        /// several shape chains.
        /// </summary>
        public float R;             // radians
		/// <summary>
		/// Starts at zero. Draw adds an extra half-scale copy of T at this world point whenever it
		/// is non-zero.
		/// </summary>
		private Vector2 TestLoc;
		/// <summary>
		/// Velocity in world units per unit of move, applied once at the end of each Behave call.
		/// </summary>
		public Vector2 V;
		/// <summary>
		/// Colour multiplier used as a fade: 1 is fully visible, and several kinds lower it toward
		/// 0 and then set Trash.
		/// </summary>
		public float CM;
		/// <summary>
		/// Mirroring passed to SpriteBatch. Some kinds also read it as state; kamikaze, for
		/// example, only takes its extra leftward step while SE is None.
		/// </summary>
		public SpriteEffects SE;

		/// <summary>
		/// Stores the arguments and derives the flags, scale and mirroring from b. r is in whole
		/// degrees and is converted to radians, so r = 90 gives R ≈ 1.5708. S and CM start at 1 and
		/// both shape lists start empty, so the sprite has no hit shapes until UpdateBounding runs.
		/// </summary>
		public MSprite (Texture2D t, Vector2 c, Vector2 l, Behavior b, Boolean tile, int hp, int r, Vector2 v, Color col) {
			T = t;
			C = c;
			L = l;
			B = b;
			S = 1;
			CM = 1;
			R = r * (float)Math.PI / 180;
			Tile = tile;
			Col = col;
			BB = new List<BoundingRect>();
			BS = new List<BoundingCircle>();
			Trash = false;
			HP = hp;
			// The monster kinds include the enemy bullet gunshot, every boss laser and bossbubble;
			// every kind not listed gets false.
			switch (b) {
			case Behavior.waveup: case Behavior.wavedown: case Behavior.followy: case Behavior.kamikaze:
				isamonster = true; break;
			case Behavior.waveup2: case Behavior.wavedown2: case Behavior.waveup3: case Behavior.wavedown3:
				isamonster = true; break;
			case Behavior.base1l: case Behavior.base1r: isamonster = true; break;
			case Behavior.base2l: case Behavior.base2r: isamonster = true; break;
			case Behavior.base3l: case Behavior.base3r: isamonster = true; break;
			case Behavior.fbase: isamonster = true; break;
			case Behavior.gunshot: case Behavior.bosslaser: case Behavior.bossrightlaser: case Behavior.bossbubble:
			case Behavior.bossuplaser: case Behavior.bossdownlaser: isamonster = true; break;
			case Behavior.lava: case Behavior.phead: case Behavior.flyfish: isamonster = true; break;
			case Behavior.schoolfish: case Behavior.bigbase: case Behavior.swimfish: case Behavior.flier: isamonster = true; break;
			default: isamonster = false; break;
			}

			// Wave monsters are split into vertical bands. Below y 368 they switch to the second
			// band and below 656 to the third. The second pair of checks reads B after the first
			// pair may have changed it, so y 700 turns waveup into waveup2 and then waveup3. The
			// monster flag above was set from the original b, which is also a wave kind.
			if (l.Y > 368 && B == Behavior.waveup) B = Behavior.waveup2;
			if (l.Y > 368 && B == Behavior.wavedown) B = Behavior.wavedown2;
			if (l.Y > 656 && B == Behavior.waveup2) B = Behavior.waveup3;
			if (l.Y > 656 && B == Behavior.wavedown2) B = Behavior.wavedown3;
			// The boss flag covers the boss target and tooth parts, the needles, the rings,
			// snaketarget, bigfish and miniboss2; every kind not listed gets false. Like the other
			// flags, it switches on the parameter b.
			switch (b) {
			case Behavior.boss1toptarget: case Behavior.boss1bottomtarget: case Behavior.boss1midtarget:
			case Behavior.boss2target: case Behavior.boss2tooth1: case Behavior.boss2tooth2:
			case Behavior.boss2tooth3: case Behavior.boss2tooth4: case Behavior.boss2tooth5:
			case Behavior.boss2tooth6: case Behavior.boss2tooth7: case Behavior.boss2tooth8:
			case Behavior.miniboss2: case Behavior.boss3top:case Behavior.boss3bottom:case Behavior.bossrneedle:case Behavior.bosslneedle: 
			case Behavior.boss4headtarget: case Behavior.boss4tailtarget: case Behavior.snaketarget: case Behavior.bigfish:
			case Behavior.boss5target:case Behavior.boss6ring1: case Behavior.boss6ring2: case Behavior.boss6ring3:
			case Behavior.boss7target:
				isaboss = true; break;
			// The fixture flag covers scenery and solid boss bodies: wings, clouds, stars, coral,
			// fire, wires, edges, the boss1 laser warning and similar pieces.
			case Behavior.boss1bottomwing: case Behavior.boss1topwing: case Behavior.boss1: case Behavior.boss2topwing: case Behavior.boss2bottomwing:
			case Behavior.plink2: case Behavior.plink3: case Behavior.volcano: case Behavior.tree: case Behavior.scloud: case Behavior.bcloud:
			case Behavior.star1r: case Behavior.star2r: case Behavior.star3r: case Behavior.star1l: case Behavior.star2l: case Behavior.star3l:
			case Behavior.biggun:
			case Behavior.boss1laserwarn: 
			case Behavior.coral1: case Behavior.coral2: case Behavior.coral3: case Behavior.coral4: 
			case Behavior.boss4head: case Behavior.boss4head2: case Behavior.boss4tail2: case Behavior.boss4tail3: case Behavior.boss4tail4: case Behavior.boss4hook: 
			case Behavior.fire: case Behavior.fire2: case Behavior.fire3: case Behavior.snake:
			case Behavior.boss5bwing: case Behavior.boss5twing: 
			case Behavior.edge1: case Behavior.edge2: case Behavior.edge3: case Behavior.edge4: 
			case Behavior.wires1: case Behavior.wires2: case Behavior.wires3: case Behavior.wires4: 
			case Behavior.boss6legs:
			case Behavior.boss7bclaw: case Behavior.boss7tclaw: case Behavior.boss7link: case Behavior.boss7body: 
			case Behavior.killsign:
				isafixture = true; break;
			default: isafixture = false; break;
			}

			// Per-kind starting scale. The boss1 parts draw at three quarters size, but their hit
			// shapes in UpdateBounding use fixed pixel sizes and never read S.
			if (b == Behavior.boss1 || b == Behavior.boss1midtarget || b == Behavior.boss1bottomwing || b == Behavior.boss1bottomtarget ||
				b == Behavior.boss1topwing || b == Behavior.boss1toptarget) S = .75f;
			if (b == Behavior.star1l) S = .25f;
			if (b == Behavior.star2l) S = .5f;
			if (b == Behavior.star1r) S = .25f;
			if (b == Behavior.star2r) S = .5f;
			if (b == Behavior.scloud) S = .5f;
			if (b == Behavior.schoolfish) S = .5f;
			// trail2 takes its size from hp, so hp 32 gives S = 0.5. The hp > 0 guard leaves S at
			// 1 for zero or negative hp.
			if (b == Behavior.trail2 && hp>0) S = hp / 64f;
			// bomb2 uses hp / 128, so hp 64 gives 0.5. Behave treats this same value as a floor,
			// shrinking S toward it when it is larger.
			if (b == Behavior.bomb2) S = hp / 128f;
			if (b == Behavior.death) S = 2f;

			// Only these six player-shot kinds get the shot flag.
			switch (b) {
			case Behavior.shoot1: case Behavior.shoot1c: case Behavior.shoot1tail1: case Behavior.shoot1tail2: case Behavior.shoot1tail3: case Behavior.shoot2:
				isashot = true; break;
			default: isashot = false; break;
			}

			// Because TestLoc is zero, Draw adds no extra copy until other code sets it.
			TestLoc = Vector2.Zero;

			V = v;
			SE = 0;

			// Mirrors the edge and wires pieces: variant 2 flips horizontally, variant 3 flips
			// vertically and variant 4 does both through the |=. These flips match the mirrored
			// boxes UpdateBounding builds for the same variants.
			if (b == Behavior.edge2 || b == Behavior.edge4 || b == Behavior.wires2 || b == Behavior.wires4) SE |= SpriteEffects.FlipHorizontally ;
			if (b == Behavior.edge3 || b == Behavior.edge4 || b == Behavior.wires3 || b == Behavior.wires4) SE |= SpriteEffects.FlipVertically ;
		}

		/// <summary>
		/// Score value for destroying this sprite, chosen by the current B, so a wave monster that
		/// has swapped to its partner kind still pays 10. Any kind not listed, including every
		/// fixture and most boss parts, falls through to 0.
		/// </summary>
		public int Treasure() {
			switch (B) {
			case Behavior.waveup: case Behavior.wavedown: 
			case Behavior.waveup2: case Behavior.wavedown2: 
			case Behavior.waveup3: case Behavior.wavedown3: 
			case Behavior.flyfish:
			case Behavior.schoolfish:
				return 10;
			case Behavior.followy: case Behavior.kamikaze:
			case Behavior.bigbase: case Behavior.miniboss2:
				return 20;
			case Behavior.base1l: case Behavior.base1r: 
			case Behavior.base2l: case Behavior.base2r: 
			case Behavior.base3l: case Behavior.base3r: 
			case Behavior.fbase:
				return 10;
			case Behavior.gunshot: case Behavior.bossbubble: 
			case Behavior.bosslneedle: case Behavior.bossrneedle:
			case Behavior.bubble:
				return 5;
			case Behavior.lava: case Behavior.phead: 
				return 10;
			case Behavior.bigfish:
				return 50;
			case Behavior.swimfish:
				return 20;
			case Behavior.flier:
				return 50;
			case Behavior.snaketarget:
				return 50;

			}
			return 0;
		}

		/// <summary>
		/// Tests every pairing of this sprite's shapes with target's: this sprite's boxes against
		/// target's boxes and circles, then this sprite's circles against the same. It returns true
		/// at the first overlap. Each pair test is a Collides call on target's shape with this
		/// sprite's shape as the argument. An empty list on either side yields no pairs, so a kind
		/// whose UpdateBounding cleared both lists never collides.
		/// </summary>
		public Boolean Collides (MSprite target) {
			foreach (BoundingRect r in BB) {
				foreach (BoundingRect t in target.BB) {
					if (t.Collides (r))
						return true;
				}
				foreach (BoundingCircle c in target.BS) {
					if (c.Collides (r))
						return true;
				}
			}
			foreach (BoundingCircle cc in BS) {
				foreach (BoundingRect t in target.BB) {
					if (t.Collides (cc))
						return true;
				}
				foreach (BoundingCircle c in target.BS) {
					if (c.Collides (cc))
						return true;
				}
			}
			// No pair overlapped, or one side had no shapes at all.
			return false;			
		}

		/// <summary>
		/// Rebuilds BB and BS for the current kind from L, C, S, R and T. Each case reuses the
		/// existing shape objects: it clears the list it does not need and grows the other to the
		/// count it fills. Because lists are never trimmed, entries beyond those a case sets keep
		/// their earlier values and still take part in Collides. Call this after Behave so the
		/// shapes match this step's position.
		/// </summary>
		public void UpdateBounding () {
			// relativeC is the origin C rotated by R, so L - relativeC is where the rotated
			// texture's top-left corner lands.
			Vector2 relativeC = C;
			double newangle = 0;
			if (R != 0) {
				float length = C.Length();
				// Atan2(X, Y) measures the origin's angle from the Y axis. Subtracting R and
				// converting back with Sin for X and Cos for Y rotates C by R. For example, C =
				// (10, 0) with R = π/2 gives angle π/2, new angle 0 and relativeC = (0, 10).
				newangle = Math.Atan2 (C.X, C.Y) - R;
				relativeC.X = (float)Math.Sin (newangle) * length;
				relativeC.Y = (float)Math.Cos (newangle) * length;
			}
				
			// One circle at L whose radius is half of C.X + C.Y, times S. For example, C = (16,
			// 16) at S = 1 gives radius 16.
			switch (B) {
			case Behavior.shoot1c: case Behavior.shoot1tail3:
			case Behavior.waveup: case Behavior.wavedown:
			case Behavior.waveup2: case Behavior.wavedown2:
			case Behavior.waveup3: case Behavior.wavedown3:
			case Behavior.gunshot:
			case Behavior.followy: case Behavior.kamikaze:
			case Behavior.bomb1: case Behavior.bomb3:
			case Behavior.particle3:
			case Behavior.death:
			case Behavior.flyfish:
			case Behavior.seafoam:
			case Behavior.schoolfish:
			case Behavior.swimfish:
				BB.Clear();
				if (BS.Count < 1) BS.Add(new BoundingCircle());
				BS[0].Center = L;
				BS[0].Radius = (C.X/2 + C.Y/2) * S; 
				break;
			// The same circle at 80 percent, so C = (16, 16) at S = 1 gives radius 12.8.
			case Behavior.bossbubble:
			case Behavior.explosion1: case Behavior.bomb2: case Behavior.explosion3:
			case Behavior.lava:
			case Behavior.bubble:
			case Behavior.boss4head: case Behavior.boss4head2:
			case Behavior.boss4headtarget: case Behavior.boss4tailtarget:
			case Behavior.boss4tail2: case Behavior.boss4tail3: case Behavior.boss4tail4: case Behavior.boss4hook:
			case Behavior.fire: case Behavior.fire2: case Behavior.fire3:
			case Behavior.snaketarget:
			case Behavior.boss5target:
				BB.Clear(); 
				if (BS.Count < 1) BS.Add(new BoundingCircle());
				BS[0].Center = L;
				BS[0].Radius = (C.X/2 + C.Y/2) * S * .8f; 
				break;
			// The same circle at 60 percent.
			case Behavior.upgrade: case Behavior.tree:
				BB.Clear();
				if (BS.Count < 1) BS.Add(new BoundingCircle());
				BS[0].Center = L;
				BS[0].Radius = (C.X/2 + C.Y/2) * S * .6f;
				break;
			// Stars get a hub circle plus one circle per point. The five point centres are 2π/5
			// apart, start straight up because of the -π/2 term, sit 188 * S from L and turn with
			// R. A star1 at S = 0.25 has its points 47 units out, each with radius 8.
			case Behavior.star1l: case Behavior.star2l: case Behavior.star3l: case Behavior.star1r: case Behavior.star2r: case Behavior.star3r:
				BB.Clear(); while (BS.Count < 6) BS.Add(new BoundingCircle());
				BS[0].Center = L; BS[0].Radius = (C.X/5 + C.Y/5) * S;
				for (int i=0; i<5; ++i) {
					float r2 = R + i * (float)Math.PI * 2/5 - (float)Math.PI/2;
					BS[i+1].Center.X = (float)Math.Cos (r2)*376 / 2 * S + L.X;
					BS[i+1].Center.Y = (float)Math.Sin (r2)*376 / 2 * S + L.Y;
					BS[i+1].Radius = 32 * S;
				}
				break;
			// The boss1 body is one fixed box reaching 68 left, 120 right and 50 above and below
			// L, independent of S and R.
			case Behavior.boss1:
				BS.Clear(); if (BB.Count < 1) BB.Add(new BoundingRect());
				BB[0].Min.X = L.X - 68; BB[0].Min.Y = L.Y - 50;
				BB[0].Max.X = L.X + 120; BB[0].Max.Y = L.Y + 50;
				break;
			// Trails, the menu, the splash screen, the chase creatures and similar kinds get no
			// shapes, so Collides returns false for them.
			case Behavior.trail1:case Behavior.trail2: case Behavior.gun: case Behavior.boss1laserwarn: case Behavior.menu:
			case Behavior.chasefish: case Behavior.chasehorse: case Behavior.chaselobster:
			case Behavior.underwatervolcano: case Behavior.splashscreen:
				BB.Clear(); BS.Clear();
				break;
            // The middle target is a circle of radius 28, 68 units left of L.
            case Behavior.boss1midtarget:
				BB.Clear(); if (BS.Count < 1) BS.Add(new BoundingCircle());
				BS[0].Center.X = L.X - 68; BS[0].Center.Y = L.Y;
				BS[0].Radius = 28;
				break;
			// s and l are unit vectors built from R, and each of the seven circles sits at fixed
			// distances along them. The whole chain therefore rotates about L as Behave turns the
			// wing.
			case Behavior.boss1bottomwing:
				BB.Clear(); while (BS.Count < 7) BS.Add(new BoundingCircle());
				// s and l are declared in this section, and the later boss1 cases only reassign
				// them, because all sections of one switch share a single scope.
				Vector2 s = Vector2.Zero, l = Vector2.Zero;
				s.X = (float)Math.Sin (R); s.Y = (float)Math.Cos (R);
				l.X = (float)Math.Sin (R + Math.PI/2); l.Y = (float)Math.Cos (R + Math.PI/2);
				BS[0].Center.X = L.X + s.X * 15;	BS[0].Center.Y = L.Y - s.Y * 15;	BS[0].Radius = 20;
				BS[1].Center.X = L.X - s.X * 8 - l.X * 32;	BS[1].Center.Y = L.Y + s.Y * 8 + l.Y * 32;	BS[1].Radius = 37;
				BS[2].Center.X = L.X - s.X * 30 - l.X * 65;	BS[2].Center.Y = L.Y + s.Y * 30 + l.Y * 65;	BS[2].Radius = 50;
				BS[3].Center.X = L.X - s.X * 44 - l.X * 130;	BS[3].Center.Y = L.Y + s.Y * 44 + l.Y * 130;	BS[3].Radius = 60;
				BS[4].Center.X = L.X - s.X * 47 - l.X * 190;	BS[4].Center.Y = L.Y + s.Y * 47 + l.Y * 190;	BS[4].Radius = 60;
				BS[5].Center.X = L.X - s.X * 50 - l.X * 250;	BS[5].Center.Y = L.Y + s.Y * 50 + l.Y * 250;	BS[5].Radius = 60;
				BS[6].Center.X = L.X + s.X * 22 - l.X * 293;	BS[6].Center.Y = L.Y - s.Y * 22 + l.Y * 293;	BS[6].Radius = 40;
				break;
			case Behavior.boss1bottomtarget:
				BB.Clear(); if (BS.Count < 1) BS.Add(new BoundingCircle());
				s = Vector2.Zero; l = Vector2.Zero;
				s.X = (float)Math.Sin (R); s.Y = (float)Math.Cos (R);
				l.X = (float)Math.Sin (R + Math.PI/2); l.Y = (float)Math.Cos (R + Math.PI/2);
				// The bottom target rides at the far end of the wing, 35 along s and 261 along l,
				// with radius 20.
				BS[0].Center.X = L.X + s.X * 35 - l.X * 261;	BS[0].Center.Y = L.Y - s.Y * 35 + l.Y * 261;	BS[0].Radius = 20;
				break;
			// The top wing negates s but keeps l. At R = 0 each circle therefore mirrors the
			// bottom wing's across the horizontal line through L: BS[3] sits at (L.X - 130, L.Y -
			// 44) here and at (L.X - 130, L.Y + 44) on the bottom wing.
			case Behavior.boss1topwing:
				BB.Clear(); while (BS.Count < 7) BS.Add(new BoundingCircle());
				s = Vector2.Zero; l = Vector2.Zero;
				s.X = (float)Math.Sin (0.0-R); s.Y = 0-(float)Math.Cos (0.0-R);
				l.X = (float)Math.Sin ((Math.PI/2-R)); l.Y = 0-(float)Math.Cos ((Math.PI/2-R));
				BS[0].Center.X = L.X + s.X * 15;	BS[0].Center.Y = L.Y - s.Y * 15;	BS[0].Radius = 20;
				BS[1].Center.X = L.X - s.X * 8 - l.X * 32;	BS[1].Center.Y = L.Y + s.Y * 8 + l.Y * 32;	BS[1].Radius = 37;
				BS[2].Center.X = L.X - s.X * 30 - l.X * 65;	BS[2].Center.Y = L.Y + s.Y * 30 + l.Y * 65;	BS[2].Radius = 50;
				BS[3].Center.X = L.X - s.X * 44 - l.X * 130;	BS[3].Center.Y = L.Y + s.Y * 44 + l.Y * 130;	BS[3].Radius = 60;
				BS[4].Center.X = L.X - s.X * 47 - l.X * 190;	BS[4].Center.Y = L.Y + s.Y * 47 + l.Y * 190;	BS[4].Radius = 60;
				BS[5].Center.X = L.X - s.X * 50 - l.X * 250;	BS[5].Center.Y = L.Y + s.Y * 50 + l.Y * 250;	BS[5].Radius = 60;
				BS[6].Center.X = L.X + s.X * 22 - l.X * 293;	BS[6].Center.Y = L.Y - s.Y * 22 + l.Y * 293;	BS[6].Radius = 40;
				break;
			case Behavior.boss1toptarget:
				BB.Clear(); if (BS.Count < 1) BS.Add(new BoundingCircle());
				s = Vector2.Zero; l = Vector2.Zero;
				s.X = (float)Math.Sin (0.0-R); s.Y = 0-(float)Math.Cos (0.0-R);
				l.X = (float)Math.Sin ((Math.PI/2-R)); l.Y = 0-(float)Math.Cos ((Math.PI/2-R));
				BS[0].Center.X = L.X + s.X * 35 - l.X * 261;	BS[0].Center.Y = L.Y - s.Y * 35 + l.Y * 261;	BS[0].Radius = 20;
				break;
			// Clouds are two circles side by side. The small cloud uses roughly half the big
			// cloud's offsets and radii as fixed numbers rather than reading S.
			case Behavior.scloud:
				BB.Clear(); while (BS.Count < 2) BS.Add(new BoundingCircle());
				BS[0].Center.X = L.X - 37;	BS[0].Center.Y = L.Y;	BS[0].Radius = 50;
				BS[1].Center.X = L.X + 37;	BS[1].Center.Y = L.Y;	BS[1].Radius = 50;
				break;
			case Behavior.bcloud:
				BB.Clear(); while (BS.Count < 2) BS.Add(new BoundingCircle());
				BS[0].Center.X = L.X - 75;	BS[0].Center.Y = L.Y;	BS[0].Radius = 100;
				BS[1].Center.X = L.X + 75;	BS[1].Center.Y = L.Y;	BS[1].Radius = 100;
				break;
			// The player keeps both lists: a circle near the front plus two boxes, all scaled by
			// S. Both lists are grown here and neither is cleared.
			case Behavior.player: case Behavior.playerdone:
				if (BS.Count < 1) BS.Add(new BoundingCircle());
				while (BB.Count < 2) BB.Add(new BoundingRect());
				BS[0].Center.X = L.X + 16 * S; BS[0].Center.Y = L.Y; BS[0].Radius = 15 * S;
				
				BB[0].Min.X = L.X - 20 * S; BB[0].Min.Y = L.Y + 4 * S;
				BB[0].Max.X = L.X + 58.5f * S; BB[0].Max.Y = L.Y + 25 * S;
				BB[1].Min.X = L.X - 45.5f * S; BB[1].Min.Y = L.Y - 29 * S;
				BB[1].Max.X = L.X - 28.5f * S; BB[1].Max.Y = L.Y + 29 * S;
				
				break;
			// Three fixed boxes below and to the right of L. boss2topwing uses the same boxes with
			// Y mirrored about L.
			case Behavior.boss2bottomwing:
				BS.Clear(); while (BB.Count < 3) BB.Add(new BoundingRect());
				BB[0].Min.X = L.X + 40;		BB[0].Min.Y = L.Y + 166;
				BB[0].Max.X = L.X + 650;	BB[0].Max.Y = L.Y + 300;
				BB[1].Min.X = L.X + 620;	BB[1].Min.Y = L.Y + 65;
				BB[1].Max.X = L.X + 650;	BB[1].Max.Y = L.Y + 166;
				BB[2].Min.X = L.X + 350;	BB[2].Min.Y = L.Y + 300;
				BB[2].Max.X = L.X + 650;	BB[2].Max.Y = L.Y + 400;
				break;
			case Behavior.boss2topwing:
				BS.Clear(); while (BB.Count < 3) BB.Add(new BoundingRect());
				BB[0].Min.X = L.X + 40;		BB[0].Min.Y = L.Y - 300;
				BB[0].Max.X = L.X + 650;	BB[0].Max.Y = L.Y - 166;
				BB[1].Min.X = L.X + 620;	BB[1].Min.Y = L.Y - 166;
				BB[1].Max.X = L.X + 650;	BB[1].Max.Y = L.Y - 65;
				BB[2].Min.X = L.X + 350;	BB[2].Min.Y = L.Y - 400;
				BB[2].Max.X = L.X + 650;	BB[2].Max.Y = L.Y - 300;
				break;
			// The target circle has radius 50 and sits 555 units right of L.
			case Behavior.boss2target:
				BB.Clear(); if (BS.Count < 1) BS.Add(new BoundingCircle());
				BS[0].Center.X = L.X + 555; BS[0].Center.Y = L.Y; BS[0].Radius = 50f;
				break;
			// The first four teeth sit 45 below the computed point and the last four sit 45 above
			// it, each with radius 30.
			case Behavior.boss2tooth1: case Behavior.boss2tooth2: case Behavior.boss2tooth3: case Behavior.boss2tooth4:
				BB.Clear(); if (BS.Count < 1) BS.Add(new BoundingCircle());
				BS[0].Center.X = L.X + C.X * R + 7; BS[0].Center.Y = L.Y + C.X * R + 45; BS[0].Radius = 30f;
				break;
			case Behavior.boss2tooth5: case Behavior.boss2tooth6: case Behavior.boss2tooth7: case Behavior.boss2tooth8:
				BB.Clear(); if (BS.Count < 1) BS.Add(new BoundingCircle());
				BS[0].Center.X = L.X + C.X * R + 7; BS[0].Center.Y = L.Y + C.X * R - 45; BS[0].Radius = 30f;
				break;
			// Circle centred on the midpoint of the texture's rotated top edge. L - relativeC is
			// the rotated top-left corner, and Sin and -Cos of R + π/2 equal cos R and sin R,
			// which moves half a width along that edge. The radius uses integer division, so a 64
			// by 32 texture gives 16 + 8 = 24.
			case Behavior.base1l:
			case Behavior.base1r:
			case Behavior.base2l:
			case Behavior.base2r:
			case Behavior.base3l:
			case Behavior.base3r:
			case Behavior.fbase:
				BB.Clear(); if (BS.Count < 1) BS.Add(new BoundingCircle());
				BS[0].Center.X = L.X - relativeC.X + (float)Math.Sin (R + Math.PI /2) * T.Width / 2f;
				BS[0].Center.Y = L.Y - relativeC.Y - (float)Math.Cos (R + Math.PI / 2) * T.Width / 2f;
				BS[0].Radius = T.Width / 4 + T.Height / 4;
				break;
			// The volcano keeps a base box over the lower part of its origin height and three
			// stacked circles whose radius shrinks going up. All sizes come from C, not from S.
			case Behavior.volcano:
				if (BB.Count < 1) BB.Add(new BoundingRect());
				while (BS.Count < 3) BS.Add(new BoundingCircle());
				BS[0].Center.X = L.X + C.X / 12; BS[0].Center.Y = L.Y + C.Y / 3; BS[0].Radius = C.Y / 2;
				BS[1].Center.X = L.X + C.X / 12; BS[1].Center.Y = L.Y - C.Y + C.Y / 3 + 10; BS[1].Radius = C.Y / 8;
				BS[2].Center.X = L.X + C.X / 12; BS[2].Center.Y = L.Y - C.Y / 4; BS[2].Radius = C.Y / 4;
				BB[0].Min.X = L.X - C.X * 3 / 4; BB[0].Min.Y = L.Y + C.Y / 2;
				BB[0].Max.X = L.X + C.X * 3 / 4; BB[0].Max.Y = L.Y + C.Y;
				break;
			// The head circle is placed like the bases but scaled to 80 percent. Two smaller
			// circles then sit a third of a width to either side along the rotated X axis and an
			// eighth of a width along the rotated up direction (sin R, -cos R).
			case Behavior.phead:
				BB.Clear(); while (BS.Count < 3) BS.Add(new BoundingCircle());
				BS[0].Center.X = L.X - relativeC.X * 0.8f + (float)Math.Sin (R + Math.PI /2) * T.Width / 2 * 0.8f;
				BS[0].Center.Y = L.Y - relativeC.Y * 0.8f - (float)Math.Cos (R + Math.PI / 2) * T.Width / 2 * 0.8f;
				BS[0].Radius = T.Width / 7 + T.Height / 7;

				BS[1].Center.X = BS[0].Center.X + (float)Math.Sin (R + Math.PI/2) * T.Width / 3 + (float)Math.Sin (R) * T.Width / 8;
				BS[1].Center.Y = BS[0].Center.Y - (float)Math.Cos (R + Math.PI/2) * T.Width / 3 - (float)Math.Cos (R) * T.Width / 8;
				BS[1].Radius = T.Width / 11  + T.Height / 11;

				BS[2].Center.X = BS[0].Center.X + (float)Math.Sin (R - Math.PI/2) * T.Width / 3 + (float)Math.Sin (R) * T.Width / 8;
				BS[2].Center.Y = BS[0].Center.Y - (float)Math.Cos (R - Math.PI/2) * T.Width / 3 - (float)Math.Cos (R) * T.Width / 8;
				BS[2].Radius = T.Width / 11 + T.Height / 11;
				break;
			// plink2 and plink3 differ only in the pull toward the origin, 0.7 versus 0.8.
			case Behavior.plink2:
				BB.Clear(); if (BS.Count < 1) BS.Add(new BoundingCircle());
				BS[0].Center.X = L.X - relativeC.X * 0.7f + (float)Math.Sin (R + Math.PI /2) * T.Width / 2 * 0.7f;
				BS[0].Center.Y = L.Y - relativeC.Y * 0.7f - (float)Math.Cos (R + Math.PI / 2) * T.Width / 2 * 0.7f;
				BS[0].Radius = T.Width / 5 + T.Height / 5; 
				break;
			case Behavior.plink3:
				BB.Clear(); if (BS.Count < 1) BS.Add(new BoundingCircle());
				BS[0].Center.X = L.X - relativeC.X * 0.8f + (float)Math.Sin (R + Math.PI /2) * T.Width / 2 * 0.8f;
				BS[0].Center.Y = L.Y - relativeC.Y * 0.8f - (float)Math.Cos (R + Math.PI / 2) * T.Width / 2 * 0.8f;
				BS[0].Radius = T.Width / 5 + T.Height / 5; 
				break;

			// The boss3 halves use fixed fractions of C for centres and radii; nothing here reads
			// S or R.
			case Behavior.boss3top:
				BB.Clear(); while (BS.Count < 5) BS.Add(new BoundingCircle());
				BS[0].Center.X = L.X - C.X/3; BS[0].Center.Y = L.Y - C.Y/2; BS[0].Radius = C.X/3;
				BS[1].Center.X = L.X + C.X/3; BS[1].Center.Y = L.Y - C.Y/2; BS[1].Radius = C.X/3; 
				BS[2].Center.X = L.X + C.X/4; BS[2].Center.Y = L.Y; BS[2].Radius = C.X/3; 
				BS[3].Center.X = L.X - C.X/2; BS[3].Center.Y = L.Y + C.Y/2; BS[3].Radius = C.X/3; 
				BS[4].Center.X = L.X + C.X/2; BS[4].Center.Y = L.Y + C.Y/2; BS[4].Radius = C.X/3; 
				break;
			case Behavior.boss3bottom:
				BB.Clear(); while (BS.Count < 7) BS.Add(new BoundingCircle());
				BS[0].Center.X = L.X - C.X*3/4;	BS[0].Center.Y = L.Y + C.Y/2;	BS[0].Radius = C.X/8;
				BS[1].Center.X = L.X - C.X/2;	BS[1].Center.Y = L.Y + C.Y/4;	BS[1].Radius = C.X/8;
 				BS[2].Center.X = L.X - C.X/3;	BS[2].Center.Y = L.Y - C.Y/4;	BS[2].Radius = C.X/4;
				BS[3].Center.X = L.X + C.X/3;	BS[3].Center.Y = L.Y - C.Y/4;	BS[3].Radius = C.X/2;
				BS[4].Center.X = L.X + C.X/4;	BS[4].Center.Y = L.Y + C.Y*3/4 - C.Y/8;	BS[4].Radius = C.Y/3;
				BS[5].Center.X = L.X + C.X/2;	BS[5].Center.Y = L.Y + C.Y/2 - C.Y/8;	BS[5].Radius = C.Y/3;
				BS[6].Center.X = L.X + C.X*2/3;	BS[6].Center.Y = L.Y - C.Y/2;	BS[6].Radius = C.Y/4;
				break;
			// The needles get one box spanning C.X on either side of L, shortened by C.Y / 2 at
			// each end, with a total height of C.Y.
			case Behavior.bossrneedle:case Behavior.bosslneedle:
				BS.Clear(); while (BB.Count < 1) BB.Add(new BoundingRect());
				BB[0].Min.X = L.X - C.X + C.Y/2;	BB[0].Min.Y = L.Y - C.Y/2;
				BB[0].Max.X = L.X + C.X - C.Y/2;	BB[0].Max.Y = L.Y + C.Y/2;
				break;
			// Coral keeps a trunk box plus crown circles, all from fractions of C. The - 16 keeps
			// the box bottom 16 units above L.Y + C.Y.
			case Behavior.coral1:
				while (BS.Count < 6) BS.Add(new BoundingCircle());
				if (BB.Count < 1) BB.Add(new BoundingRect());
				BB[0].Min.X = L.X - C.X + C.X/6;	BB[0].Min.Y = L.Y - C.Y/3;
				BB[0].Max.X = L.X + C.X - C.X/3;	BB[0].Max.Y = L.Y + C.Y - 16;
				BS[0].Center.X = L.X + C.X/4 + C.X/16;	BS[0].Center.Y = L.Y - C.Y/3 - C.Y/12;	BS[0].Radius = C.Y/2;
				BS[1].Center.X = L.X - C.X + C.X/4;	BS[1].Center.Y = L.Y;	BS[1].Radius = C.Y/2;
				BS[2].Center.X = L.X - C.X/3 - C.X/12;	BS[2].Center.Y = L.Y - C.Y/3;	BS[2].Radius = C.Y/3;
				BS[3].Center.X = L.X + C.X/2;	BS[3].Center.Y = L.Y - C.Y/4;	BS[3].Radius = C.Y/3;
				BS[4].Center.X = L.X + C.X/2 + C.X/8;	BS[4].Center.Y = L.Y - C.Y/3;	BS[4].Radius = C.Y/3;
				BS[5].Center.X = L.X + C.X - C.X/4;	BS[5].Center.Y = L.Y + C.Y/4;	BS[5].Radius = C.Y/3;
				break;
			case Behavior.coral2:
				while (BS.Count < 2) BS.Add(new BoundingCircle());
				if (BB.Count < 1) BB.Add(new BoundingRect());
				BB[0].Min.X = L.X - C.X/2 - C.X/6;	BB[0].Min.Y = L.Y - C.Y/4;
				BB[0].Max.X = L.X + C.X/2 + C.X/6;	BB[0].Max.Y = L.Y + C.Y - 16;
				// These circles hang off the box's left and right edges, so the box has to be set
				// first.
				BS[0].Center.X = BB[0].Min.X - C.X/16;	BS[0].Center.Y =  L.Y + C.Y/4;	BS[0].Radius = C.Y/2;
				BS[1].Center.X = BB[0].Max.X + C.X/10;	BS[1].Center.Y =  L.Y + C.Y/4;	BS[1].Radius = C.Y/2;
				break;
			case Behavior.coral3:
				while (BS.Count < 6) BS.Add(new BoundingCircle());
				while (BB.Count < 1) BB.Add(new BoundingRect());
				BB[0].Min.X = L.X - C.X/2 - C.X/8;	BB[0].Min.Y = L.Y - C.Y/4;
				BB[0].Max.X = L.X + C.X/2 + C.X/8;	BB[0].Max.Y = L.Y + C.Y - 16;
				BS[0].Center.X = L.X + C.X/16;	BS[0].Center.Y = L.Y - C.Y/3 - C.Y/16;	BS[0].Radius = C.Y/2;
				BS[1].Center.X = BB[0].Min.X - C.X/10;	BS[1].Center.Y = L.Y + C.Y/4;	BS[1].Radius = C.Y/3;
				BS[2].Center.X = L.X + C.X/4;	BS[2].Center.Y = L.Y - C.Y/4;	BS[2].Radius = C.Y/3;
				BS[3].Center.X = L.X + C.X/3 + C.X/7;	BS[3].Center.Y = L.Y - C.Y/3;	BS[3].Radius = C.Y/3;
				BS[4].Center.X = L.X + C.X/2 + C.X/5;	BS[4].Center.Y = L.Y;	BS[4].Radius = C.Y/3;
				BS[5].Center.X = BB[0].Max.X + C.X/16;	BS[5].Center.Y = L.Y + C.Y/4;	BS[5].Radius = C.Y/2;
				break;
			// coral4 uses two boxes for the base and the left stem, plus ten small circles for the
			// branches, all from fractions of C.
			case Behavior.coral4:
				while (BS.Count < 10) BS.Add(new BoundingCircle());
				while (BB.Count < 2) BB.Add(new BoundingRect());
				BB[0].Min.X = L.X - C.X/2;	BB[0].Min.Y = L.Y + C.Y/4;
				BB[0].Max.X = L.X + C.X/2 + C.X/5;	BB[0].Max.Y = L.Y + C.Y - 16;
				BB[1].Min.X = L.X - C.X/2;	BB[1].Min.Y = L.Y - C.Y/2 - C.Y/16;
				BB[1].Max.X = L.X - C.X/8;	BB[1].Max.Y = L.Y + C.Y - 16;
				BS[0].Center.X = L.X + C.X/3;	BS[0].Center.Y = L.Y + C.Y/3;	BS[0].Radius = C.Y/6;
				BS[1].Center.X = L.X - C.X/4 - C.X/20;	BS[1].Center.Y = L.Y - C.Y/2 - C.Y/16;	BS[1].Radius = C.Y/7;
				BS[2].Center.X = L.X - C.X/2 - C.X/17;	BS[2].Center.Y = L.Y - C.Y/3 + C.Y/20;	BS[2].Radius = C.Y/7;
				BS[3].Center.X = L.X;	BS[3].Center.Y = L.Y + C.Y/12;	BS[3].Radius = C.Y/6;
				BS[4].Center.X = L.X + C.X/2 + C.X/10;	BS[4].Center.Y = L.Y + C.Y/3;	BS[4].Radius = C.Y/9;
				BS[5].Center.X = L.X + C.X/2 + C.X/4;	BS[5].Center.Y = L.Y + C.Y/2;	BS[5].Radius = C.Y/9;
				BS[6].Center.X = L.X + C.X/2 + C.X/3 - C.X/18;	BS[6].Center.Y = L.Y + C.Y/2 + C.Y/8;	BS[6].Radius = C.Y/7;
				BS[7].Center.X = L.X - C.X/3 - C.X/8;	BS[7].Center.Y = L.Y + C.Y/4 + C.Y/8;	BS[7].Radius = C.Y/9;
				BS[8].Center.X = L.X - C.X/3 - C.X/5;	BS[8].Center.Y = L.Y + C.Y/4 + C.Y/3;	BS[8].Radius = C.Y/9;
				BS[9].Center.X = L.X - C.X/2 - C.X/3 + C.X/5;	BS[9].Center.Y = L.Y + C.Y/2 + C.Y/6;	BS[9].Radius = C.Y/7;
				break;
			// One box across the body and three circles, all from fractions of C; the previous
			// circles and box are reused rather than cleared.
			case Behavior.bigfish:
				while (BS.Count < 3) BS.Add(new BoundingCircle());
				if (BB.Count < 1) BB.Add(new BoundingRect());
				BB[0].Min.X = L.X - C.X/2;	BB[0].Min.Y = L.Y - C.Y/3;
				BB[0].Max.X = L.X + C.X - C.X/4;	BB[0].Max.Y = L.Y;
				BS[0].Center.X = L.X - C.X/6;	BS[0].Center.Y = L.Y - C.Y/2;	BS[0].Radius = C.Y*2/5;
				BS[1].Center.X = L.X - C.X/6;	BS[1].Center.Y = L.Y + C.Y/2;	BS[1].Radius = C.Y*2/5;
				BS[2].Center.X = L.X - C.X/2;	BS[2].Center.Y = L.Y + C.X/7;	BS[2].Radius = C.Y/3;
				break;
			// The radius equals the full C.X, larger than the half-size circles most kinds use.
			case Behavior.bigbase:
				BB.Clear(); if (BS.Count < 1) BS.Add(new BoundingCircle());
				BS[0].Center.X = L.X;
				BS[0].Center.Y = L.Y;
				BS[0].Radius = C.X;
				break;
			// Six circles of radius C.X / 2 laid end to end along the barrel. Each step is C.X
			// along (sin R, -cos R), which points straight up at R = 0, so neighbouring circles
			// just touch.
			case Behavior.biggun:
				BB.Clear(); while (BS.Count < 6) BS.Add(new BoundingCircle());
				BS[0].Center.X = L.X;
				BS[0].Center.Y = L.Y;
				BS[0].Radius = C.X/2;
				BS[1].Center.X = L.X + (float)Math.Sin (R)*C.X;
				BS[1].Center.Y = L.Y - (float)Math.Cos (R)*C.X;
				BS[1].Radius = C.X / 2;
				BS[2].Center.X = L.X + (float)Math.Sin (R)*C.X*2;
				BS[2].Center.Y = L.Y - (float)Math.Cos (R)*C.X*2;
				BS[2].Radius = C.X / 2;
				BS[3].Center.X = L.X + (float)Math.Sin (R)*C.X*3;
				BS[3].Center.Y = L.Y - (float)Math.Cos (R)*C.X*3;
				BS[3].Radius = C.X / 2;
				BS[4].Center.X = L.X + (float)Math.Sin (R)*C.X*4;
				BS[4].Center.Y = L.Y - (float)Math.Cos (R)*C.X*4;
				BS[4].Radius = C.X / 2;
				BS[5].Center.X = L.X + (float)Math.Sin (R)*C.X*5;
				BS[5].Center.Y = L.Y - (float)Math.Cos (R)*C.X*5;
				BS[5].Radius = C.X / 2;
				break;
			// Every coordinate is written as a number minus 60 in X and minus 144 in Y, so all
			// shapes move with L. They ignore R and S.
			case Behavior.snake:
				while (BB.Count < 2) BB.Add(new BoundingRect());
				while (BS.Count < 5) BS.Add(new BoundingCircle());
			
				BB[0].Min.X = L.X + 73 - 60;	BB[0].Min.Y = L.Y + 67-144;
				BB[0].Max.X = L.X + 131 - 60;	BB[0].Max.Y = L.Y + 173-144;
				BB[1].Min.X = L.X + 41 - 60;	BB[1].Min.Y = L.Y + 217-144;
				BB[1].Max.X = L.X + 168 - 60;	BB[1].Max.Y = L.Y + 243-144;
				
				BS[0].Center.X = L.X + 100 - 60;	BS[0].Center.Y = L.Y + 48-144;	BS[0].Radius = 27;
				BS[1].Center.X = L.X + 160 - 60;	BS[1].Center.Y = L.Y + 59-144;	BS[1].Radius = 27;
				BS[2].Center.X = L.X + 180 - 60;	BS[2].Center.Y = L.Y + 122-144;	BS[2].Radius = 27;
				BS[3].Center.X = L.X + 49 - 60;		BS[3].Center.Y = L.Y + 103-144;	BS[3].Radius = 20;
				BS[4].Center.X = L.X + 52 - 60;		BS[4].Center.Y = L.Y + 203-144;	BS[4].Radius = 30;
				break;
			// The upper shapes are measured from L - C and the lower ones from L + C, so BB[1] and
			// BB[3] mirror BB[0] and BB[2] about L.Y when C is the texture centre. BS[1] and BS[2]
			// are a mirrored pair in the same way.
			case Behavior.flier:
				while (BB.Count < 4) BB.Add(new BoundingRect());
				while (BS.Count < 3) BS.Add(new BoundingCircle());
				BS[0].Center.X = L.X - C.X + 49;	BS[0].Center.Y = L.Y - C.Y + 63;	BS[0].Radius = 12;
				BS[1].Center.X = L.X - C.X + 32;	BS[1].Center.Y = L.Y - C.Y + 16;	BS[1].Radius = 10;
				BS[2].Center.X = L.X - C.X + 32;	BS[2].Center.Y = L.Y + C.Y - 16;	BS[2].Radius = 10;
				BB[0].Min.X = L.X - C.X + 34;	BB[0].Min.Y = L.Y - C.Y + 78;	
				BB[0].Max.X = L.X - C.X + 65;	BB[0].Max.Y = L.Y - C.Y + 114;	
				BB[1].Min.X = L.X - C.X + 34;	BB[1].Min.Y = L.Y + C.Y - 114;	
				BB[1].Max.X = L.X - C.X + 65;	BB[1].Max.Y = L.Y + C.Y - 78;	
				BB[2].Min.X = L.X - C.X + 65;	BB[2].Min.Y = L.Y - C.Y + 86;	
				BB[2].Max.X = L.X - C.X + 112;	BB[2].Max.Y = L.Y - C.Y + 103;	
				BB[3].Min.X = L.X - C.X + 65;	BB[3].Min.Y = L.Y + C.Y - 103;	
				BB[3].Max.X = L.X - C.X + 112;	BB[3].Max.Y = L.Y + C.Y - 86;	
				break;
			// The top wing is measured from the top-left corner L - C; boss5bwing uses the same
			// numbers measured up from the bottom edge.
			case Behavior.boss5twing:
				while (BB.Count < 2) BB.Add (new BoundingRect());
				if (BS.Count < 1) BS.Add(new BoundingCircle());
				BS[0].Center.X = L.X - C.X + 43;	BS[0].Center.Y = L.Y - C.Y + 41;	BS[0].Radius = 17;
				BB[0].Min.X = L.X - C.X + 51;	BB[0].Min.Y = L.Y - C.Y + 27;	
				BB[0].Max.X = L.X - C.X + 101;	BB[0].Max.Y = L.Y - C.Y + 98;	
				BB[1].Min.X = L.X - C.X + 101;	BB[1].Min.Y = L.Y - C.Y + 55;	
				BB[1].Max.X = L.X - C.X + 200;	BB[1].Max.Y = L.Y - C.Y + 82;	
				break;
			case Behavior.boss5bwing:
				while (BB.Count < 2) BB.Add (new BoundingRect());
				if (BS.Count < 1) BS.Add(new BoundingCircle());
				BS[0].Center.X = L.X - C.X + 43;	BS[0].Center.Y = L.Y + C.Y - 41;	BS[0].Radius = 17;
				BB[0].Min.X = L.X - C.X + 51;	BB[0].Min.Y = L.Y + C.Y - 98;	
				BB[0].Max.X = L.X - C.X + 101;	BB[0].Max.Y = L.Y + C.Y - 27;	
				BB[1].Min.X = L.X - C.X + 101;	BB[1].Min.Y = L.Y + C.Y - 82;	
				BB[1].Max.X = L.X - C.X + 200;	BB[1].Max.Y = L.Y + C.Y - 55;	
				break;
			// The four wires variants share one box, mirrored to match the flip the constructor
			// set in SE. Variant 2 measures X back from L + C, variant 3 measures Y up from L + C,
			// and variant 4 does both.
			case Behavior.wires1:
				BS.Clear();while (BB.Count < 1) BB.Add (new BoundingRect());
				BB[0].Min.X = L.X - C.X + 33;	BB[0].Min.Y = L.Y - C.Y + 25;	
				BB[0].Max.X = L.X - C.X + 211;	BB[0].Max.Y = L.Y - C.Y + 234;	
				break;
			case Behavior.wires2:
				BS.Clear();while (BB.Count < 1) BB.Add (new BoundingRect());
				BB[0].Min.X = L.X + C.X - 211;	BB[0].Min.Y = L.Y - C.Y + 25;	
				BB[0].Max.X = L.X + C.X - 33;	BB[0].Max.Y = L.Y - C.Y + 234;	
				break;
			case Behavior.wires3:
				BS.Clear();while (BB.Count < 1) BB.Add (new BoundingRect());
				BB[0].Min.X = L.X - C.X + 33;	BB[0].Min.Y = L.Y + C.Y - 234;	
				BB[0].Max.X = L.X - C.X + 211;	BB[0].Max.Y = L.Y + C.Y - 25;	
				break;
			case Behavior.wires4:
				BS.Clear();while (BB.Count < 1) BB.Add (new BoundingRect());
				BB[0].Min.X = L.X + C.X - 211;	BB[0].Min.Y = L.Y + C.Y - 234;	
				BB[0].Max.X = L.X + C.X - 33;	BB[0].Max.Y = L.Y + C.Y - 25;	
				break;
			// The edge variants mirror their two boxes the same way the wires variants do.
			case Behavior.edge1:
				BS.Clear();while (BB.Count < 2) BB.Add (new BoundingRect());
				BB[0].Min.X = L.X - C.X + 4  ;	BB[0].Min.Y = L.Y - C.Y + 2	;	
				BB[0].Max.X = L.X - C.X + 491;	BB[0].Max.Y = L.Y - C.Y + 54;	
				BB[1].Min.X = L.X - C.X + 190;	BB[1].Min.Y = L.Y - C.Y + 54;	
				BB[1].Max.X = L.X - C.X + 204;	BB[1].Max.Y = L.Y - C.Y + 128;	
				break;
			case Behavior.edge2:
				BS.Clear();while (BB.Count < 2) BB.Add (new BoundingRect());
				BB[0].Min.X = L.X + C.X - 491;	BB[0].Min.Y = L.Y - C.Y + 2	;	
				BB[0].Max.X = L.X + C.X - 4  ;	BB[0].Max.Y = L.Y - C.Y + 54;	
				BB[1].Min.X = L.X + C.X - 204;	BB[1].Min.Y = L.Y - C.Y + 54;	
				BB[1].Max.X = L.X + C.X - 190;	BB[1].Max.Y = L.Y - C.Y + 128;	
				break;
			case Behavior.edge3:
				BS.Clear();while (BB.Count < 2) BB.Add (new BoundingRect());
				BB[0].Min.X = L.X - C.X + 4	  ;	BB[0].Min.Y = L.Y + C.Y - 54;	
				BB[0].Max.X = L.X - C.X + 491;	BB[0].Max.Y = L.Y + C.Y - 2	;	
				BB[1].Min.X = L.X - C.X + 190;	BB[1].Min.Y = L.Y + C.Y - 128;	
				BB[1].Max.X = L.X - C.X + 204;	BB[1].Max.Y = L.Y + C.Y - 54;	
				break;
			case Behavior.edge4:
				BS.Clear();while (BB.Count < 2) BB.Add (new BoundingRect());
				BB[0].Min.X = L.X + C.X - 491;	BB[0].Min.Y = L.Y + C.Y - 54;	
				BB[0].Max.X = L.X + C.X - 4	  ;	BB[0].Max.Y = L.Y + C.Y - 2	;	
				BB[1].Min.X = L.X + C.X - 204;	BB[1].Min.Y = L.Y + C.Y - 128;	
				BB[1].Max.X = L.X + C.X - 190;	BB[1].Max.Y = L.Y + C.Y - 54;	
				break;
			// Four large fixed circles measured from the top-left corner L - C.
			case Behavior.boss6legs:
				BB.Clear(); while (BS.Count < 4) BS.Add(new BoundingCircle());
				BS[0].Center.X = L.X - C.X + 339;	BS[0].Center.Y = L.Y - C.Y + 312;	BS[0].Radius = 157;
				BS[1].Center.X = L.X - C.X + 188;	BS[1].Center.Y = L.Y - C.Y + 129;	BS[1].Radius = 164;
				BS[2].Center.X = L.X - C.X + 320;	BS[2].Center.Y = L.Y - C.Y + 680;	BS[2].Radius = 160;
				BS[3].Center.X = L.X - C.X + 245;	BS[3].Center.Y = L.Y - C.Y + 855;	BS[3].Radius = 150;
				break;
			// Each ring is one circle centred on L, with a fixed radius that grows from ring1 to
			// ring3.
			case Behavior.boss6ring1:
				BB.Clear(); if (BS.Count < 1) BS.Add(new BoundingCircle());
				BS[0].Center.X = L.X;	BS[0].Center.Y = L.Y;	BS[0].Radius = 34;
				break;
			case Behavior.boss6ring2:
				BB.Clear(); if (BS.Count < 1) BS.Add(new BoundingCircle());
				BS[0].Center.X = L.X;	BS[0].Center.Y = L.Y;	BS[0].Radius = 101;
				break;
			case Behavior.boss6ring3:
				BB.Clear(); if (BS.Count < 1) BS.Add(new BoundingCircle());
				BS[0].Center.X = L.X;	BS[0].Center.Y = L.Y;	BS[0].Radius = 131;
				break;
			// The claw circles are measured from L - C. Behave moves C for these kinds, so the
			// circles swing along with the drawn claw.
			case Behavior.boss7bclaw:
				BB.Clear(); while (BS.Count < 2) BS.Add(new BoundingCircle());
				BS[0].Center.X = L.X - C.X + 60;	BS[0].Center.Y = L.Y - C.Y + 143;	BS[0].Radius = 44;
				BS[1].Center.X = L.X - C.X + 85;	BS[1].Center.Y = L.Y - C.Y + 66;	BS[1].Radius = 29;
				break;
			case Behavior.boss7tclaw:
				BB.Clear(); while (BS.Count < 2) BS.Add(new BoundingCircle());
				BS[0].Center.X = L.X - C.X + 60;	BS[0].Center.Y = L.Y - C.Y + 105;	BS[0].Radius = 44;
				BS[1].Center.X = L.X - C.X + 85;	BS[1].Center.Y = L.Y - C.Y + 182;	BS[1].Radius = 29;
				break;
			case Behavior.boss7target:
				BB.Clear(); if (BS.Count < 1) BS.Add(new BoundingCircle());
				BS[0].Center.X = L.X;	BS[0].Center.Y = L.Y;	BS[0].Radius = 69;
				break;
			// Centred on the texture centre measured from L - C, so it also follows the moving C.
			case Behavior.boss7link:
				BB.Clear(); if (BS.Count < 1) BS.Add(new BoundingCircle());
				BS[0].Center.X = L.X - C.X + T.Width / 2;	BS[0].Center.Y = L.Y - C.Y + T.Height / 2;	BS[0].Radius = 37;
				break;
			// The body uses three boxes and fourteen circles measured from L - C; most circles
			// come in pairs mirrored about the middle of the texture height.
			case Behavior.boss7body:
				while (BS.Count < 14) BS.Add(new BoundingCircle());
				while (BB.Count < 3) BB.Add(new BoundingRect());
				BB[0].Min.X = L.X - C.X + 473; BB[0].Min.Y = L.Y - C.Y + 230; BB[0].Max.X = L.X - C.X + 650; BB[0].Max.Y = L.Y - C.Y + 401;
				BB[1].Min.X = L.X - C.X + 318; BB[1].Min.Y = L.Y - C.Y + 384; BB[1].Max.X = L.X - C.X + 381; BB[1].Max.Y = L.Y - C.Y + 563;
				BB[2].Min.X = L.X - C.X + 318; BB[2].Min.Y = L.Y - C.Y + 67; BB[2].Max.X = L.X - C.X + 381; BB[2].Max.Y = L.Y - C.Y + 246;
				BS[0].Center.X = L.X - C.X + 170; BS[0].Center.Y = L.Y - C.Y + 470; BS[0].Radius = 30;
				BS[1].Center.X = L.X - C.X + 170; BS[1].Center.Y = L.Y - C.Y + 160; BS[1].Radius = 30;
				BS[2].Center.X = L.X - C.X + 494; BS[2].Center.Y = L.Y - C.Y + 552; BS[2].Radius = 30;
				BS[3].Center.X = L.X - C.X + 494; BS[3].Center.Y = L.Y - C.Y + 78; BS[3].Radius = 30;
				BS[4].Center.X = L.X - C.X + 664; BS[4].Center.Y = L.Y - C.Y + 387; BS[4].Radius = 60;
				BS[5].Center.X = L.X - C.X + 664; BS[5].Center.Y = L.Y - C.Y + 243; BS[5].Radius = 60;
				BS[6].Center.X = L.X - C.X + 427; BS[6].Center.Y = L.Y - C.Y + 385; BS[6].Radius = 30;
				BS[7].Center.X = L.X - C.X + 427; BS[7].Center.Y = L.Y - C.Y + 245; BS[7].Radius = 30;
				BS[8].Center.X = L.X - C.X + 417; BS[8].Center.Y = L.Y - C.Y + 535; BS[8].Radius = 45;
				BS[9].Center.X = L.X - C.X + 417; BS[9].Center.Y = L.Y - C.Y + 95; BS[9].Radius = 45;
				BS[10].Center.X = L.X - C.X + 255; BS[10].Center.Y = L.Y - C.Y + 488; BS[10].Radius = 50;
				BS[11].Center.X = L.X - C.X + 255; BS[11].Center.Y = L.Y - C.Y + 142; BS[11].Radius = 50;
				BS[12].Center.X = L.X - C.X + 96; BS[12].Center.Y = L.Y - C.Y + 482; BS[12].Radius = 18;
				BS[13].Center.X = L.X - C.X + 96; BS[13].Center.Y = L.Y - C.Y + 148; BS[13].Radius = 18;
				break;
			// The box runs from L.X to L.X + C.X, and C.Y above and below L.
			case Behavior.killsign:
				BS.Clear(); if (BB.Count < 1) BB.Add(new BoundingRect());
				BB[0].Min.X = L.X; BB[0].Min.Y = L.Y - C.Y; BB[0].Max.X = L.X + C.X; BB[0].Max.Y = L.Y + C.Y;
				break;
			// Any other kind gets one box the size of T at the rotated top-left corner. The box
			// ignores S and stays axis-aligned even when R turns the texture.
			default:
				BS.Clear(); if (BB.Count < 1) BB.Add(new BoundingRect());
				BB[0].Min = L - relativeC;
				BB[0].Max.X = BB[0].Min.X + T.Width;
				BB[0].Max.Y = BB[0].Min.Y + T.Height;
				break;
			}
		}

		/// <summary>
		/// Advances the sprite one step for its kind. move scales most speeds and is also the
		/// multiplier for V at the end. offset is the camera position; it is a copy because Vector2
		/// is a struct, so callers must use the returned value to see changes from the player
		/// kinds. P, screenwidth, screenheight, scale and speed are read only by the player kind.
		/// Many kinds compare L.X - offset.X, the distance ahead of the camera, against fixed
		/// thresholds to trigger moves or set Trash.
		/// </summary>
		public Vector2 Behave (float move, PlayerIndex P, Vector2 offset, int screenwidth, int screenheight, float scale, float speed) {
			// loop holds a phase: usually offset.X, or a distance ahead, taken modulo a cycle
			// length so scripted movements repeat as the camera advances.
			int loop;
			switch (B) {
			case Behavior.notmove: break;
			// These kinds only scroll at a multiple of move, plus whatever V adds at the end.
			case Behavior.menu: L.X += move * 4; break;
			case Behavior.move1: L.X += move; break;
			case Behavior.move2: L.X += move * 2; break;
			case Behavior.move3: L.X += move * 3; break;
			case Behavior.move4: L.X += move * 3.5f; break;
			case Behavior.move5: L.X += move * 3.75f; break;
			// Drifts right at 3 * move but is never allowed closer than 512 ahead of the camera,
			// and turns 0.03 rad per call.
			case Behavior.spin: L.X += move * 3; if (L.X - offset.X < 512) L.X = offset.X + 512; R += 0.03f;break;
			// The colour depends on how far the camera has travelled. It picks a band colour for
			// each 8000-unit range of offset.X and blends it with red using a sine of offset.X /
			// 100.
			case Behavior.strobe:
				int tempoffset = (int)offset.X;
				Color tempcolor = Color.White;
				float transition = (float)Math.Sin(tempoffset / 100.0);
				if (tempoffset < 9000) tempcolor = Color.Black;
				else if (tempoffset < 17000) {tempcolor.R = 228; tempcolor.G = 86; tempcolor.B = 30;}
				else if (tempoffset < 25000) tempcolor = Color.Blue;
				else if (tempoffset < 33000) tempcolor = Color.Green;
				else if (tempoffset < 41000) tempcolor = Color.Purple;
				else tempcolor = Color.Black;
				// Maps the sine's -1..1 onto 0..1, so 1 is pure band colour, 0 is pure red and 0.5
				// averages each channel.
				transition = transition/2 + 0.5f;
				Col.R = (byte)(tempcolor.R*transition + Color.Red.R*(1-transition));
				Col.G = (byte)(tempcolor.G*transition + Color.Red.G*(1-transition));
				Col.B = (byte)(tempcolor.B*transition + Color.Red.B*(1-transition));
				// Past 41000 the sprite fades by 0.02 per call; nothing in this case trashes it.
				if (tempoffset > 41000) CM -= 0.02f;
				break;

			case Behavior.player: 
				// The margin is a sixteenth of the screen width in pixels, and dividing by scale
				// converts it to world units.
				int pspritewidth = screenwidth/16;

				// The player rides with the scroll at 4 * move, then adds stick input unless the
				// left trigger is held past a quarter. Stick Y is positive upward, so it is
				// subtracted.
				L.X += move*4;
				if (GamePad.GetState (P).Triggers.Left < 0.25) {
					L.Y -= GamePad.GetState (P).ThumbSticks.Left.Y * speed;
					L.X += GamePad.GetState (P).ThumbSticks.Left.X * speed;
				}

				// Keeps the player inside the visible strip. With screenwidth 1280 (a margin of
				// 80) and scale 1, L.X stays between offset.X + 80 and offset.X + 1200.
				if (L.X - pspritewidth/scale < offset.X)
					L.X = offset.X + pspritewidth/scale;
				if ((L.X - offset.X) * scale > screenwidth - pspritewidth)
					L.X = offset.X + (screenwidth - pspritewidth)/scale;

				// The vertical limits are world units, independent of the screen size.
				if (L.Y < 80) L.Y = 80;
				if (L.Y > 928) L.Y = 928;

				// The vertical camera follows the player proportionally. The world is 1024 tall,
				// and 1024 * scale - screenheight is how far the scaled world overflows the
				// screen. With L.Y 512, scale 1.25 and screenheight 720 this gives 0.5 * 560 /
				// 1.25 = 224.
				offset.Y = L.Y / 1024 * (1024*scale - screenheight) / scale;
				break;
			// Once the player is done, the camera runs ahead at 5 * move, and its Y is raised when
			// needed so it is never less than L.Y - 500.
			case Behavior.playerdone: 
			{
				if (offset.Y < L.Y - 500) offset.Y = L.Y - 500;
				offset.X += move * 5;
				break;
			}

			// Shots travel 32 * move per call and are dropped once 1500 ahead of the camera.
			case Behavior.shoot1: case Behavior.shoot1c: case Behavior.shoot1tail1: case Behavior.shoot1tail2: case Behavior.shoot1tail3:
				L.X += move * 32;
				if (L.X - offset.X > 1500) Trash = true;
				break;
			// Drifts with the scroll and is dropped outside 0..1024 vertically or once nearly
			// invisible.
			case Behavior.bomb2:
				L.X += move * 4;
				if (L.Y < 0 || L.Y > 1024) Trash = true;
				if (S < 0.02) Trash = true;
				// HP / 128 is the same floor the constructor used. S steps down 0.03 per call
				// while above it, then snaps to it.
				float floorsize = (float)HP / 128;
				if (S > floorsize) S -= .03f; else S = floorsize;
				break;
			case Behavior.bomb1:
			case Behavior.bomb3:
				L.X += move * 4;
				if (L.Y < 0 || L.Y > 1024) Trash = true;
				break;
			// Grows 0.02 per call until S reaches HP / 512, then fades CM by 0.1 per call and is
			// dropped when CM goes below zero. HP 1024 gives a target of 2, reached from the
			// starting S of 1 in about 50 calls and followed by about ten calls of fading.
			case Behavior.explosion1:
				if (S < HP / 512f) S += 0.02f;
				else {
					CM -= 0.1f;
					if (CM < 0) {CM = 0; Trash = true;}
				}
				if (L.X < - 400) Trash = true;
				break;
			// Grows the same way but never fades; only the distance check removes it.
			case Behavior.explosion3:
				if (S < HP / 512f) S += 0.02f;
				if (L.X - offset.X < - 400) Trash = true;
				break;
			// Dropped when S is exactly zero or when outside -400..1500 of the camera; it spins
			// 0.2 rad per call.
			case Behavior.particle3: 
				if (S == 0) Trash = true;
				if (L.X - offset.X < - 400) Trash = true;
				if (L.X - offset.X > 1500) Trash = true;
				R += 0.2f;
				break;

			// Moves a fixed 64 per call, not scaled by move.
			case Behavior.shoot2: 
				L.X += 64;
				if (L.X - offset.X > 1500) Trash = true;
				break;
			// The horizontal boss lasers advance one texture width per call, independent of move.
			case Behavior.bosslaser: 
				L.X -= T.Width;
				if (L.X - offset.X < - 200) Trash = true;
				break;
			case Behavior.bossrightlaser: 
				L.X += T.Width;
				if (L.X - offset.X > 1500) Trash = true;
				break;
			// The vertical lasers move 60 per call and use HP as a countdown, so HP 5 is trashed
			// on the fifth call.
			case Behavior.bossuplaser: 
				L.Y -= 60;
				if (--HP < 1) Trash = true;
				break;
			case Behavior.bossdownlaser: 
				L.Y += 60;
				if (--HP < 1) Trash = true;
				break;

			// The enemy bullet is dropped once behind the camera, more than 1500 ahead of it, or
			// outside 0..1024 vertically.
			case Behavior.gunshot: 
				if (L.X - offset.X > 1500) 
					Trash = true;
				if (L.X - offset.X < 0)
					Trash = true;
				if (L.Y < 0)
					Trash = true;
				if (L.Y > 1024)
					Trash = true;
				break;
			case Behavior.gun:
				if (L.X - offset.X < -200)
					Trash = true;
				break;
			// Each wave pair bounces inside its band: 80..368, 368..656 and 656..944. Within
			// 1400..1500 of the camera the monster gets its dive velocity. After that, reaching a
			// band edge swaps B to the partner kind and turns V.Y back into the band.
			case Behavior.waveup:
				if (L.X - offset.X < 1500 && L.X - offset.X > 1400) {V.Y = -10; V.X = -0.5f;}
				// V.Y is only negated when it still points outward, so a sprite that stays past
				// the edge for several calls is not flipped back and forth.
				if (L.Y < 80) {B = Behavior.wavedown; if (V.Y < 0) V.Y = -V.Y;}
				if (L.X - offset.X < -200) Trash = true;
				break;
			case Behavior.wavedown:
				if (L.X - offset.X < 1500 && L.X - offset.X > 1400) {V.Y = 10; V.X = -0.5f;}
				if (L.Y > 368) {B = Behavior.waveup; if (V.Y > 0) V.Y = -V.Y;}
				if (L.X - offset.X < -200) Trash = true;
				break;
			case Behavior.waveup2:
				if (L.X - offset.X < 1500 && L.X - offset.X > 1400) {V.Y = -10; V.X = -0.5f;}
			if (L.Y < 368) {B = Behavior.wavedown2; if (V.Y < 0) V.Y = -V.Y;}
				if (L.X - offset.X < -200) Trash = true;
				break;
			case Behavior.wavedown2:
				if (L.X - offset.X < 1500 && L.X - offset.X > 1400) {V.Y = 10; V.X = -0.5f;}
				if (L.Y > 656) {B = Behavior.waveup2; if (V.Y > 0) V.Y = -V.Y;}
				if (L.X - offset.X < -200) Trash = true;
				break;
			case Behavior.waveup3:
				if (L.X - offset.X < 1500 && L.X - offset.X > 1400) {V.Y = -10; V.X = -0.5f;}
				if (L.Y < 656) {B = Behavior.wavedown3; if (V.Y < 0) V.Y = -V.Y;}
				if (L.X - offset.X < -200) Trash = true;
				break;
			case Behavior.wavedown3:
				if (L.X - offset.X < 1500 && L.X - offset.X > 1400) {V.Y = 10; V.X = -0.5f;}
				if (L.Y > 944) {B = Behavior.waveup3; if (V.Y > 0) V.Y = -V.Y;}
				if (L.X - offset.X < -200) Trash = true;
				break;

			// Trails shrink each call and are trashed once S would go negative. trail1 loses 0.2
			// per call and trail2 loses 0.1, so a trail2 made with hp 32 (S 0.5) lasts about six
			// calls.
			case Behavior.trail1:
				S-=0.2f; if (S < 0) {S = 0; Trash = true;}
				break;
			case Behavior.trail2:
				S-=0.1f; if (S < 0) {S = 0; Trash = true;}
				break;

			// Stars and bases spin with the scroll at move / 100, / 200 or / 400, to the left for
			// the l kinds and to the right for the r kinds. The slower ones are kept until farther
			// behind the camera: -200, -400 or -800.
			case Behavior.star1l: case Behavior.base1l:
				R -= move/100;
				if (L.X - offset.X < -200) Trash = true;
				break;
			case Behavior.star2l:case Behavior.base2l:
				R -= move/200;
				if (L.X - offset.X < -400) Trash = true;
				break;
			case Behavior.star3l:case Behavior.base3l:
				R -= move/400;
				if (L.X - offset.X < -800) Trash = true;
				break;
			case Behavior.star1r:case Behavior.base1r:
				R += move/100;
				if (L.X - offset.X < -200) Trash = true;
				break;
			case Behavior.star2r:case Behavior.base2r:
				R += move/200;
				if (L.X - offset.X < -400) Trash = true;
				break;
			// fbase does not spin; it only gets the distance check.
			case Behavior.fbase:
				if (L.X - offset.X < -200) Trash = true;
				break;
			case Behavior.star3r:case Behavior.base3r:
				R += move/400;
				if (L.X - offset.X < -800) Trash = true;
				break;

			// A sprite approaching from the right first gets +3.8 within 950..1050, then dashes
			// left at -24 within 850..950.
			case Behavior.followy: 
				if (L.X - offset.X < 1500) {
					if (L.X - offset.X < -200) Trash = true;
					else if (L.X - offset.X < 950 && L.X - offset.X > 850) V.X = -24; 
					else if (L.X - offset.X < 1050 && L.X - offset.X > 950) V.X = 3.8f;
				}
				break;
			// Dropped outside 0..1024 vertically, behind the camera, or more than 60000 ahead.
			// Within 1500 it takes an extra 4 * move step left per call, unless SE has been set to
			// something other than None.
			case Behavior.kamikaze:
				if (L.Y < 0 || L.Y > 1024) Trash = true;
				else if (L.X - offset.X < -200) Trash = true;
				else if (L.X - offset.X > 60000) Trash = true;
				else if (L.X - offset.X < 1500 && SE == SpriteEffects.None) L.X -= move * 4;
				break;
			// The flicker comes from the integer distance ahead modulo 29, 41, 17 and 13, so the
			// pattern is tied to scroll position rather than time. V.Y decays toward 0 by move per
			// call without overshooting.
			case Behavior.fire: 
				if (L.X - offset.X < 1500) {
					int tempint = (int)(L.X - offset.X);
					if (tempint % 29 == 0) Col = Color.White;
					if (tempint % 41 == 0) Col = Color.White * 0.5f;
					if (tempint % 17 == 0) SE = SpriteEffects.FlipVertically;
					if (tempint % 13 == 0) SE = SpriteEffects.None;
				}
				if (L.X - offset.X < - 200) Trash = true;
				if (V.Y > 0) {V.Y -= move; if (V.Y < 0) V.Y = 0;}
				if (V.Y < 0) {V.Y += move; if (V.Y > 0) V.Y = 0;}
				break;
			case Behavior.fire2:
			case Behavior.fire3:
				// Outside the window HP..HP+500 ahead it uses the same pattern as fire. Inside the
				// window the smaller moduli make changes more frequent.
				if (L.X - offset.X < 1500) {
					if (L.X - offset.X > HP + 500 || L.X - offset.X < HP) {
						int tempint = (int)(L.X - offset.X);
						if (tempint % 29 == 0) Col = Color.White;
						if (tempint % 41 == 0) Col = Color.White * 0.5f;
						if (tempint % 17 == 0) SE = SpriteEffects.FlipVertically;
						if (tempint % 13 == 0) SE = SpriteEffects.None;
					}
					else {
						int tempint = (int)(L.X - offset.X);
						if (tempint % 17 == 0) Col = Color.White;
						if (tempint % 23 == 0) Col = Color.White * 0.5f;
						if (tempint % 7 == 0) SE = SpriteEffects.FlipVertically;
						if (tempint % 5 == 0) SE = SpriteEffects.None;
					}
				}
				
				if (V.Y > 0) {V.Y -= move; if (V.Y < 0) V.Y = 0;}
				if (V.Y < 0) {V.Y += move; if (V.Y > 0) V.Y = 0;}
				if (L.X - offset.X < - 200) Trash = true;
				break;
			// These kinds only flicker their colour; they never mirror.
			case Behavior.flicker: 
			case Behavior.killsign: 
				if (L.X - offset.X < 1500) {
					int tempint = (int)(L.X - offset.X);
					if (tempint % 29 == 0) Col = Color.White;
					if (tempint % 41 == 0) Col = Color.White * 0.5f;
				}
				if (L.X - offset.X < - 600) Trash = true;
				break;
			case Behavior.bossbubble: 
				if (L.X - offset.X < - 200) Trash = true;
				break;
			case Behavior.boss2topwing: 
			case Behavior.boss2bottomwing: 
			case Behavior.boss2target: 
			case Behavior.boss2tooth1: case Behavior.boss2tooth2: case Behavior.boss2tooth3: case Behavior.boss2tooth4: 
			case Behavior.boss2tooth5: case Behavior.boss2tooth6: case Behavior.boss2tooth7: case Behavior.boss2tooth8: 
				// Once within 900, the boss2 parts move halfway toward a target each call, because
				// L.X becomes the average of its old value and the target. The target follows a
				// 3000-unit cycle of offset.X: it slides from 750 ahead to about -50 during the
				// first 800, holds at -50 until 1400, then returns to 750 by 3000.
				if (L.X - offset.X < 900) 
				{
					loop = (int)offset.X;
					loop %= 3000;
					if (loop < 800) {
						L.X = L.X/2 + (offset.X + (750-loop))/2;
					}
					else if (loop > 1400) {
						L.X = L.X/2 + (offset.X + (loop-1500)/2)/2;
					}
					else {
						L.X = L.X/2 + (offset.X-50)/2;
					}

					// S resets to 1 each call, and the teeth then pulse in turn: a half-sine rise
					// to 1.25 over 50 units, a hold for 75, and a fall over 50. Teeth start 75
					// apart, from tooth1 at loop 800 to tooth8 at 1325. For tooth1 at loop 825, S
					// is 1 + sin(25π/100) / 4 ≈ 1.177.
					S = 1;
					switch (B) {
					case Behavior.boss2tooth1:
						if (loop > 800 && loop < 850) {
							S = 1 + (float)Math.Sin ((loop-800) * Math.PI / 100) / 4;
						}
						else if (loop >= 850 && loop <= 925) S = 1.25f;
						else if (loop > 925 && loop < 975) {
							S = 1 + (float)Math.Sin ((loop-875) * Math.PI / 100) / 4;
						}
						break;
					case Behavior.boss2tooth2:
						if (loop > 875 && loop < 925) {
							S = 1 + (float)Math.Sin ((loop-875) * Math.PI / 100) / 4;
						}
						else if (loop >= 925 && loop <= 1000) S = 1.25f;
						else if (loop > 1000 && loop < 1050) {
							S = 1 + (float)Math.Sin ((loop-950) * Math.PI / 100) / 4;
						}
						break;
					case Behavior.boss2tooth3:
						if (loop > 950 && loop < 1000) {
							S = 1 + (float)Math.Sin ((loop-950) * Math.PI / 100) / 4;
						}
						else if (loop >= 1000 && loop <= 1075) S = 1.25f;
						else if (loop > 1075 && loop < 1125) {
							S = 1 + (float)Math.Sin ((loop-1025) * Math.PI / 100) / 4;
						}
						break;
					case Behavior.boss2tooth4:
						if (loop > 1025 && loop < 1075) {
							S = 1 + (float)Math.Sin ((loop-1025) * Math.PI / 100) / 4;
						}
						else if (loop >= 1075 && loop <= 1150) S = 1.25f;
						if (loop > 1150 && loop < 1200) {
							S = 1 + (float)Math.Sin ((loop-1100) * Math.PI / 100) / 4;
						}
						break;
					case Behavior.boss2tooth5:
						if (loop > 1100 && loop < 1150) {
							S = 1 + (float)Math.Sin ((loop-1100) * Math.PI / 100) / 4;
						}
						else if (loop >= 1150 && loop <= 1225) S = 1.25f;
						else if (loop > 1225 && loop < 1275) {
							S = 1 + (float)Math.Sin ((loop-1175) * Math.PI / 100) / 4;
						}
						break;
					case Behavior.boss2tooth6:
						if (loop > 1175 && loop < 1225) {
							S = 1 + (float)Math.Sin ((loop-1175) * Math.PI / 100) / 4;
						}
						else if (loop >= 1225 && loop <= 1300) S = 1.25f;
						else if (loop > 1300 && loop < 1350) {
							S = 1 + (float)Math.Sin ((loop-1250) * Math.PI / 100) / 4;
						}
						break;
					case Behavior.boss2tooth7:
						if (loop > 1250 && loop < 1300) {
							S = 1 + (float)Math.Sin ((loop-1250) * Math.PI / 100) / 4;
						}
						else if (loop >= 1300 && loop <= 1375) S = 1.25f;
						else if (loop > 1375 && loop < 1425) {
							S = 1 + (float)Math.Sin ((loop-1325) * Math.PI / 100) / 4;
						}
						break;
						case Behavior.boss2tooth8:
						if (loop > 1325 && loop < 1375) {
							S = 1 + (float)Math.Sin ((loop-1325) * Math.PI / 100) / 4;
						}
						else if (loop >= 1375 && loop <= 1450) S = 1.25f;
						else if (loop > 1450 && loop < 1500) {
							S = 1 + (float)Math.Sin ((loop-1400) * Math.PI / 100) / 4;
						}
						break;

					}					
				}
				break;
			// On a 4250 cycle of offset.X the warning blinks for the first 2000 by toggling S
			// between 0.8 and 1 each call. It is then hidden at S 0 until 4000 and grows from 0 to
			// 1 over the last 250; loop 4125 gives 0.5.
			case Behavior.boss1laserwarn: 
				loop = (int)offset.X;
				loop %= 4250;
				
				if (loop < 2000)
				{
					if (S == 1) S = 0.8f; else S = 1;
				}
				else if (loop > 4000)
				{
					S = (loop - 4000) / 250.0f;
				} else S = 0;

				break;
			case Behavior.boss1: 
			case Behavior.boss1midtarget: 
			case Behavior.boss1topwing: 
			case Behavior.boss1toptarget: 
			case Behavior.boss1bottomwing: 
			case Behavior.boss1bottomtarget: 
				// The boss1 parts are never allowed closer than 800 ahead of the camera. On a 4250
				// cycle they sweep ±256 about Y 512 for the first 2000, which is one full sine
				// period. After that Y holds at 512 while the wings open to π/2 during 2000..2500,
				// stay open until 3500, and close over 3500..4000. Top parts turn positive and
				// bottom parts negative, so the wings open as mirror images.
				loop = (int)offset.X;
				if (L.X - offset.X < 800) L.X = offset.X + 800;
				loop %= 4250;
				if (loop < 2000) {
					L.Y = (float)(Math.Sin ((loop)*Math.PI/1000) * 256) + 512;
				}
				else if (loop < 2500) {
					L.Y = 512; 
					if (B == Behavior.boss1topwing || B == Behavior.boss1toptarget) {
						R = (loop-2000) * (float)Math.PI / 1000;
					}
					if (B == Behavior.boss1bottomwing || B == Behavior.boss1bottomtarget) {
						R = 0 - (loop-2000) * (float)Math.PI / 1000;
					}
				}
				else if (loop < 3500) {
					L.Y = 512;
				}
				else if (loop < 4000) {
					L.Y = 512; 
					if (B == Behavior.boss1topwing || B == Behavior.boss1toptarget) {
						R = (4000-loop) * (float)Math.PI / 1000;
					}
					if (B == Behavior.boss1bottomwing || B == Behavior.boss1bottomtarget) {
						R = 0 - (4000-loop) * (float)Math.PI / 1000;
					}
				}
				else {
					L.Y = 512;
				}
				break;
			// These scenery kinds only need a distance check: -300 here and -600 for the larger
			// pieces below.
			case Behavior.scloud: 
			case Behavior.tree:  
			case Behavior.wires1: case Behavior.wires2: case Behavior.wires3: case Behavior.wires4:
				if (L.X - offset.X < - 300) Trash = true;
				break;
			case Behavior.bcloud: 
			case Behavior.edge1: case Behavior.edge2: case Behavior.edge3: case Behavior.edge4:
				if (L.X - offset.X < - 600) Trash = true;
				break;
			// An upgrade scrolls at move and is dropped 100 behind the camera.
			case Behavior.upgrade:
				L.X += move;
				if (L.X - offset.X < -100) Trash = true;
				break;
			// Spins 0.1 rad per call, gains 0.5 * move of downward speed per call and fades 0.03
			// per call, so it is gone after about 34 calls.
			case Behavior.seafoam:
				R += 0.1f;
				V.Y += move * .5f;
				CM -= 0.03f;
				if (CM < 0) {CM = 0; Trash = true;}
				break;
			// The spin rate grows with distance from the middle height of 512. At L.Y 768 it turns
			// 0.25 rad per call, and above the middle it turns the other way.
			case Behavior.death:
				R += (L.Y - 512) / 1024;
				CM -= 0.03f;
				if (CM < 0) {CM = 0; Trash = true;}
				break;
			// Scripted by distance ahead. It slows to -12 within 1200..1300, reverses to +3.8
			// within 300..350, and in the narrow windows 95..100 and 86..87 turns vertically
			// toward Y 512 with V.X 3.9. Once behind the camera it rushes left at -16 and is
			// dropped at -200.
			case Behavior.miniboss2:
				if (L.X - offset.X < 0) {
					V.X = -16;
				}
				if (L.X - offset.X < -200) {
					Trash = true;
				}
				if (L.X - offset.X < 1300 && L.X - offset.X > 1200) {
					V.X = -12;
					V.Y = 0;}
				if (L.X - offset.X < 350 && L.X - offset.X > 300) {
					V.X = 3.8f;
					V.Y = 0;}
				if (L.X - offset.X < 100 && L.X - offset.X > 95) {	
					if (L.Y > 512) V.Y = -5; else V.Y = 5; V.X = 3.9f;}
				if (L.X - offset.X < 87 && L.X - offset.X > 86) {	
					if (L.Y > 512) V.Y = -5; else V.Y = 5; V.X = 3.9f;}
				break;
			case Behavior.volcano: 
				if (L.X - offset.X < -500) Trash = true;  
				break;
			// Gravity of 0.5 * move per call starts once the fish is within 1100 of the camera.
			case Behavior.flyfish: 
				if (L.X - offset.X < - 300) Trash = true;
				if (L.X - offset.X < 1100) V.Y += move * .5f;
				break;
			// Lava always falls under the same gravity and is dropped below Y 2000.
			case Behavior.lava: 
				if (L.Y > 2000) Trash = true;
				V.Y += move * .5f;
				break;
			case Behavior.plink2:  case Behavior.plink3:  case Behavior.phead:
				if (L.X - offset.X < - 200) Trash = true;
				break;
			case Behavior.boss3top:
			case Behavior.boss3bottom:
			case Behavior.bossrneedle:case Behavior.bosslneedle:
				// The script only runs while the part is within 1000 and V is zero. Once V is
				// non-zero the script stops, the part just drifts, and it is dropped beyond 1500
				// ahead. A part is also dropped 200 behind the camera or below Y 1500.
				if (L.X - offset.X < 1000 && V == Vector2.Zero) {
					loop = (int)offset.X;
					// Rotated parts run the cycle twice as fast: taking loop modulo 1500 and
					// doubling it still spans 0..3000, in steps of 2.
					if (R == 0) {
						loop %= 3000;
					}
					else {
						loop %= 1500;
						loop *= 2;
					}
					// For the first 2000 the part sways ±100 around 750 ahead, which is four full
					// swings. It then lunges: from 2000 to 2500 it moves 1.5 units left per unit
					// of loop, reaching 0 ahead at 2500, and from 2500 to 3000 it returns. The
					// products are integers, so (loop - 2000) * 3 / 2 truncates.
					if (loop < 2000) {
						L.X = offset.X + 750 + (float)Math.Sin (loop * Math.PI / 250) * 100;
					}
					else
					{
						if (loop < 2500) L.X = offset.X + 750 - (loop-2000) * 3 / 2; else
							L.X = offset.X + 750 - (3000 - loop) * 3 / 2;
					}
					// Per-part horizontal offsets line the pieces up around the shared path; the
					// needles shift by twice their origin width.
					if (B == Behavior.boss3top) L.X += 60;
					if (B == Behavior.bosslneedle) L.X -= C.X * 2 - 70;
					if (B == Behavior.bossrneedle) L.X += C.X * 2 + 55;
				}
				else if (L.X - offset.X < - 200 || (V != Vector2.Zero && L.X - offset.X > 1500) || L.Y > 1500) Trash = true;
				break;

			// On a 5000 cycle, during the first 100 the creature is placed 400 behind the camera,
			// running right at 16 and flipped. During 2500..2600 it is placed 2000 ahead, running
			// left. The three chase kinds use 400/16, 800/17 and 1600/19, so they arrive spaced
			// apart.
			case Behavior.chasefish:
				loop = (int)offset.X;
				loop %= 5000;
				if (loop < 100) {
					L.X = offset.X - 400;
					L.Y = 384;
					V.X = 16;
					V.Y = 0;
					SE = SpriteEffects.FlipHorizontally;
				}
				else if (loop < 2600 && loop > 2500) {
					L.X = offset.X + 2000;
					L.Y = 384;
					V.X = -16;
					V.Y = 0;
					SE = SpriteEffects.None;
				}
				
				break;
			case Behavior.chasehorse:
				// Only the horse is removed by camera distance, once offset.X passes 50000.
				if (offset.X > 50000) Trash = true;
				
				loop = (int)offset.X;
				loop %= 5000;
				if (loop < 100) {
					L.X = offset.X - 800;
					L.Y = 384;
					V.X = 17;
					V.Y = 0;
					SE = SpriteEffects.FlipHorizontally;
				}
				else if (loop < 2600 && loop > 2500) {
					L.X = offset.X + 2400;
					L.Y = 384;
					V.X = -17;
					V.Y = 0;
					SE = SpriteEffects.None;
				}
				
				break;
			case Behavior.chaselobster:
				loop = (int)offset.X;
				loop %= 5000;
				if (loop < 100) {
					L.X = offset.X - 1600;
					L.Y = 384;
					V.X = 19;
					V.Y = 0;
					SE = SpriteEffects.FlipHorizontally;
				}
				else if (loop < 2600 && loop > 2500) {
					L.X = offset.X + 3200;
					L.Y = 384;
					V.X = -19;
					V.Y = 0;
					SE = SpriteEffects.None;
				}
				
				break;

			case Behavior.coral1:case Behavior.coral2:case Behavior.coral3:case Behavior.coral4:
				if (L.X - offset.X < -600) Trash = true;
				break;
			// Below Y 1024 the bubble rises at 6 and weaves sideways with sin(L.Y / 64) * 5, both
			// scaled by move at the end. It is dropped near the top (Y < 128) or once behind the
			// camera.
			case Behavior.bubble:
				if (L.Y < 1024) {
					V.Y = -6;
					V.X = (float)Math.Sin (L.Y / 64) * 5;
				}
				if (L.Y < 128 || L.X - offset.X < -100) Trash = true;
				break;
			// Drifts at +2 within 1000..1200, then hops within 700..1000. tempres is the distance
			// ahead plus 4 * move, wrapped down to at most 100. In the upper half of each hundred,
			// L.Y = sin((tempres - 50)π/10) * 256 + 512, so tempres 55 gives L.Y 768. Closer than
			// 700 the fish backs off at -3.
			case Behavior.bigfish:
				if (L.X - offset.X < 1200 && L.X - offset.X > 1000) V.X = 2;
				else if (L.X - offset.X < 1000 && L.X - offset.X > 700) {
					float tempres = L.X - offset.X + move * 4;
					V.X = 3.85f;
					while (tempres > 100) tempres -=100;
					if (tempres > 50) {
						L.Y = (float)Math.Sin ((tempres-50) * Math.PI / 10) * 256 + 512;
					} else {
						L.Y = 512;
					}
				
				}
				else if (L.X - offset.X < 700) V.X = -3;
				if (L.X - offset.X < -300) Trash = true;
				break;
			case Behavior.schoolfish:
				if (L.X - offset.X < -200) Trash = true;
				break;
			case Behavior.bigbase:
				if (L.X - offset.X < -200) Trash = true;
				break;
			case Behavior.biggun:
				if (L.X - offset.X < -200) Trash = true;
				break;
			// The head follows a loop that sways X ±256 with a period of 1000 and Y ±256 with a
			// period of 600. A 3000 cycle is a multiple of both periods, so the path repeats each
			// cycle. The other boss4 parts use the same path around their own centres.
			case Behavior.boss4head:
				if (L.X - offset.X < 1100) {
					loop = (int)offset.X;
					loop %= 3000;
					L.X = offset.X + (float)Math.Sin (loop * Math.PI / 500) * 256 + 668;
					L.Y = (float)Math.Sin (loop * Math.PI / 300) * 256 + 512; 
				}
				break;
			case Behavior.boss4head2:
				if (L.X - offset.X < 1100) {
					loop = (int)offset.X;
					loop %= 3000;
					L.X = offset.X + (float)Math.Sin (loop * Math.PI / 500) * 256 + 550;
					L.Y = (float)Math.Sin (loop * Math.PI / 300) * 256 + 450; 
				}
				break;
			case Behavior.boss4headtarget:
				if (L.X - offset.X < 1100) {
					loop = (int)offset.X;
					loop %= 3000;
					L.X = offset.X + (float)Math.Sin (loop * Math.PI / 500) * 256 + 550;
					L.Y = (float)Math.Sin (loop * Math.PI / 300) * 256 + 500; 
				}
				break;
			// Tail segments share the body path, then hang on an arm whose length grows along the
			// chain: 30, 90, 150, 210 and 300. rad swings with sin(loop π / 100), and its
			// amplitude (offset.X - L.X + 1100) / k uses the L.X just set and a k that falls from
			// 1100 to 300 along the chain, so outer segments swing wider. R turns the texture with
			// the swing.
			case Behavior.boss4tailtarget:
				if (L.X - offset.X < 1100) {
					loop = (int)offset.X;
					loop %= 3000;
					L.X = offset.X + (float)Math.Sin (loop * Math.PI / 500) * 256 + 750;
					L.Y = (float)Math.Sin (loop * Math.PI / 300) * 256 + 650; 
					double rad = (offset.X - L.X + 1100) / 1100;
					rad = Math.Sin (loop * Math.PI / 100) * rad;
					L.X += (float)Math.Sin (rad) * 30;
					L.Y += (float)Math.Cos (rad) * 30;
					R = -(float)rad;
				}
				break;
			case Behavior.boss4tail2:
				if (L.X - offset.X < 1100) {
					loop = (int)offset.X;
					loop %= 3000;
					L.X = offset.X + (float)Math.Sin (loop * Math.PI / 500) * 256 + 750;
					L.Y = (float)Math.Sin (loop * Math.PI / 300) * 256 + 650;
					double rad = (offset.X - L.X + 1100) / 900;
					rad = Math.Sin (loop * Math.PI / 100) * rad;
					L.X += (float)Math.Sin (rad) * 90;
					L.Y += (float)Math.Cos (rad) * 90;
					R = -(float)rad;
				}
				break;
			case Behavior.boss4tail3:
				if (L.X - offset.X < 1100) {
					loop = (int)offset.X;
					loop %= 3000;
					L.X = offset.X + (float)Math.Sin (loop * Math.PI / 500) * 256 + 750;
					L.Y = (float)Math.Sin (loop * Math.PI / 300) * 256 + 650;
					double rad = (offset.X - L.X + 1100) / 700;
					rad = Math.Sin (loop * Math.PI / 100) * rad;
					L.X += (float)Math.Sin (rad) * 150;
					L.Y += (float)Math.Cos (rad) * 150;
					R = -(float)rad;
				}
				break;
			case Behavior.boss4tail4:
				if (L.X - offset.X < 1100) {
					loop = (int)offset.X;
					loop %= 3000;
					L.X = offset.X + (float)Math.Sin (loop * Math.PI / 500) * 256 + 750;
					L.Y = (float)Math.Sin (loop * Math.PI / 300) * 256 + 650; 
					double rad = (offset.X - L.X + 1100) / 500;
					rad = Math.Sin (loop * Math.PI / 100) * rad;
					L.X += (float)Math.Sin (rad) * 210;
					L.Y += (float)Math.Cos (rad) * 210;
					R = -(float)rad;
				}
				break;
			case Behavior.boss4hook:
				if (L.X - offset.X < 1100) {
					loop = (int)offset.X;
					loop %= 3000;
					L.X = offset.X + (float)Math.Sin (loop * Math.PI / 500) * 256 + 750;
					L.Y = (float)Math.Sin (loop * Math.PI / 300) * 256 + 650; 
					double rad = (offset.X - L.X + 1100) / 300;
					rad = Math.Sin (loop * Math.PI / 100) * rad;
					L.X += (float)Math.Sin (rad) * 300;
					L.Y += (float)Math.Cos (rad) * 300;
					R = -(float)rad;
				}
				break;
			// More than 850 ahead the fish slows 0.3 per call toward -8, and within 250 it speeds
			// up 0.3 per call toward 16. SE flips once V.X exceeds 4; V.X exactly 4 leaves SE as
			// it was.
			case Behavior.swimfish:
				if (L.X - offset.X < 1500) {
					if (L.X - offset.X > 850 && V.X > -8) V.X -= 0.3f;
					if (L.X - offset.X < 250 && V.X < 16) V.X += 0.3f;
					if (V.X > 4) SE = SpriteEffects.FlipHorizontally;
					if (V.X < 4) SE = SpriteEffects.None;
				}
				break;
			// Pinned at Y 1200 with no horizontal velocity.
			case Behavior.underwatervolcano:
				V.X = 0;
				L.Y = 1200;
				break;
			// L.Y = 512 - sin(d / 100) * 384 keeps the snake within 128..896. At d = 157 it is
			// near the top, about 128.
			case Behavior.snake: case Behavior.snaketarget:
				if (L.X - offset.X < 1500) {
					int tempint = (int)(L.X - offset.X);
					V.X = 2;
					L.Y = 512 - (float)Math.Sin (tempint / 100.0) * 384;
				}
				if (L.X - offset.X < -400) Trash = true;
				break;
			// V.Y bobs ±4 with offset.X / 100. Closer than 600, V.X gains 1 each call; farther
			// than 600 it is set to 3.
			case Behavior.flier:
				if (L.X - offset.X < 1500) {
					loop = (int)offset.X;
					V.Y = (float)Math.Sin (loop/100.0)*4;
					if (L.X - offset.X < 600) V.X += 1;
					if (L.X - offset.X > 600) V.X = 3;
				}
				break;
			// Three phases by distance ahead. Beyond 1500 only V acts. Within 900..1500 it cruises
			// at V.X 2 at Y 512. Within 900 it is pinned to offset.X + 860 and bobs ±256 with
			// offset.X / 200; the V.X of 4 is still added by the final L += V * move.
			case Behavior.boss5target:
				loop = (int)(L.X - offset.X);
				if (loop > 1500) {break;}
				else if (loop > 900) {
					L.Y = 512;
					V.X = 2; V.Y = 0;
				}
				else {
					L.X = offset.X + 860;
					V.X = 4;
					loop = (int)offset.X;
					L.Y = (float)Math.Sin (loop / 200.0) * 256 + 512;
				}
				break;
			// The wings follow the target's script 80 above and below it (432 and 592 are 512 ∓
			// 80), pinned at 900 ahead.
			case Behavior.boss5twing:
				loop = (int)(L.X - offset.X);
				if (loop > 1500) {break;}
				else if (loop > 900) {
					L.Y = 432;
					V.X = 2; V.Y = 0;
				}
				else {
					L.X = offset.X + 900;
					V.X = 4;
					loop = (int)offset.X;
					L.Y = (float)Math.Sin (loop / 200.0) * 256 + 512 - 80;
				}
				break;
			case Behavior.boss5bwing:
				loop = (int)(L.X - offset.X);
				if (loop > 1500) {break;}
				else if (loop > 900) {
					L.Y = 592;
					V.X = 2; V.Y = 0;
				}
				else {
					L.X = offset.X + 900;
					V.X = 4;
					loop = (int)offset.X;
					L.Y = (float)Math.Sin (loop / 200.0) * 256 + 512 + 80;
				}
				break;
			// Starts moving right at 4 once the camera passes 28500.
			case Behavior.boss6legs:
				if (L.X - offset.X < -800) Trash = true;
				if (offset.X > 28500) V.X = 4;
				break;
			case Behavior.boss6ring1:
			case Behavior.boss6ring2:
			case Behavior.boss6ring3:
				if (L.X - offset.X < -300) Trash = true;
				if (offset.X > 28500) V.X = 4;
				break;
			// Swings by moving the origin C instead of L. During the first 400 of the cycle rad
			// runs from 0 to 2π, and C traces a circle of radius HP that starts and ends at the
			// texture centre. Top parts use +sin and bottom parts -sin so they mirror each other.
			// Bottom parts use a 1000 cycle and top parts 1080, so the two drift out of step.
			case Behavior.boss7tclaw:
			case Behavior.boss7bclaw:
			case Behavior.boss7link:
				loop = (int)offset.X;
				if (L.Y > 512) loop %= 1000; else loop %= 1080;
				if (loop < 400) {
					double rad = loop * Math.PI / 200;
					C.X = T.Width/2 + HP - (float)Math.Cos (rad) * HP;
					if (L.Y < 512) C.Y = T.Height/2 + (float)Math.Sin (rad) * HP; else
					C.Y = T.Height/2 - (float)Math.Sin (rad) * HP;
				}
				else {
					C.X = T.Width/2;
					C.Y = T.Height/2;
				}
				if (L.X - offset.X < -300) Trash = true;
				break;
			case Behavior.boss7target:
				if (L.X - offset.X < -300) Trash = true;
				break;
			case Behavior.boss7body:
				if (L.X - offset.X < -300) Trash = true;
				break;
			// Brightness ramps from 0 to 255 over offset.X 0..511 (loop 256 gives 128), holds
			// until 1023, ramps back down, and the splash is dropped after 1535.
			case Behavior.splashscreen:
				loop = (int)offset.X;
				if (loop > 1535) Trash = true;
				else {
					int brightness;
					if (loop < 512) brightness = loop / 2;
					else if (loop < 1024) brightness = 255; 
					else brightness = (1535 - loop) / 2;
					Col.R = (byte)brightness; Col.G = (byte)brightness; Col.B = (byte)brightness;
				}
				L.X += move * 4;
				break;
			}
			// Velocity is applied to every kind after its own step, scaled by move, including
			// kinds that set L directly above.
			L+=V*move;

			// Only player and playerdone change offset; for every other kind it comes back
			// unchanged.
			return offset;
		}

		/// <summary>
		/// Draws T at the camera-relative position scaled to the screen, with optional horizontal
		/// tiling, the player's shield and flash overlays, and an extra copy at TestLoc. Flash and
		/// Shield may be null. Afterward it resets CM to 1 for the flagged kinds and the player, so
		/// a CM set for those lasts one draw, while other kinds keep their fade between calls.
		/// </summary>
		public void Draw (SpriteBatch spriteBatch, Vector2 offset, int screenwidth, float scale, Texture2D Flash, Texture2D Shield) {
			
			// World to camera space; multiplying by scale afterward gives screen pixels.
			Vector2 DrawLocation = L-offset;
			// The same rotated origin as in UpdateBounding. Only its length is used here, as the
			// reach of the texture around L for culling.
			Vector2 relativeC = C;
			if (R != 0) {
				float length = C.Length();
				double newangle = Math.Atan2 (C.X, C.Y) - R;
				relativeC.X = (float)Math.Sin (newangle) * length;
				relativeC.Y = (float)Math.Cos (newangle) * length;
			}

			// A tiled sprite is stepped right by whole texture widths until a copy reaches the
			// screen, so it can sit far to the left and still cover the view.
			if (Tile) {
				while ((DrawLocation.X - relativeC.Length() + T.Width) * scale < 0) DrawLocation.X += T.Width;
			}
			else {
				// Skips a sprite that lies wholly left of the screen, using the origin length plus
				// the full width as the bound.
				if ((DrawLocation.X + relativeC.Length() + T.Width) * scale < 0) return;
			}

			// Draws only when the sprite's left reach starts before the right screen edge.
			if ((DrawLocation.X - relativeC.Length()) * scale < screenwidth) {
				// SpriteBatch applies origin C, rotation R and scale * S. Both the position and
				// the size are multiplied by the screen scale, so world units map to pixels.
				spriteBatch.Draw (T, DrawLocation*scale, null, Col*CM, R, C, scale * S, SE, 0); 
				if (B == Behavior.player || B == Behavior.playerdone) {
					Vector2 tOrigin;
					if (Shield != null) {
						// The shield is centred on the player, using its own centre as origin and
						// Col without the fade.
						tOrigin = Vector2.Zero; tOrigin.X = Shield.Width/2; tOrigin.Y = Shield.Height/2;
						spriteBatch.Draw (Shield, DrawLocation*scale, null, Col, R, tOrigin, scale * S, SE, 0); 
					}
					if (Flash != null) {
						tOrigin = Vector2.Zero;
						// The flash is placed 48 * S ahead and 16 * S below L and anchored at its
						// left middle, so it extends forward from that point. The offsets are not
						// rotated by R.
						DrawLocation.X += 48 * S; DrawLocation.Y += 16*S;
						tOrigin.X = 0; tOrigin.Y = Flash.Height/2;
						spriteBatch.Draw (Flash, DrawLocation*scale, null, Col*CM, R, tOrigin, scale * S, SE, 0); 
					}
				}
			}
			// Further tiled copies go right one texture width at a time while the next copy would
			// still start before the right edge.
			while (Tile && (DrawLocation.X - relativeC.Length() + T.Width)*scale < screenwidth) {
				DrawLocation.X+=T.Width;
				spriteBatch.Draw (T, DrawLocation*scale, null, Col*CM, R, C, scale * S, SE, 0); 
			}

			if (TestLoc != Vector2.Zero) {
				// This extra copy has no rotation, a top-left origin and a fixed 0.5 size that is
				// not multiplied by the screen scale.
				spriteBatch.Draw (T, (TestLoc - offset)*scale, null, Col*CM, 0, Vector2.Zero, 0.5f, SE, 0); 
			}

			// Restores full visibility for these kinds after drawing. Faded kinds outside these
			// categories, such as explosions, death and seafoam, keep their lowered CM.
			if (isafixture || isashot || isaboss || isamonster || B == Behavior.player) CM = 1;
		}
	}
}

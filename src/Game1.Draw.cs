/*
 * Runs one frame of the game's simulation and then renders it, all inside the XNA Draw override.
 * Unless paused, it spawns shot trails, handles the start button and the charge laser, and scrolls
 * progress. It then lets each MSprite Behave and applies the rules Behave does not cover:
 * explosion shockwaves, homing bombs, boss parts pinned to a boss anchor, upgrade drops, boss
 * music and timed boss attacks. Values found in earlier passes, such as the player position and
 * the boss anchor and its movement this frame, feed later passes, so the block order matters.
 * Afterwards it draws the sprites, optional bounding markers, the upgrade bar, lives, an end or
 * game-over screen with high scores, and the score.
 */
#region using statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace MonstersInSpace {
  public partial class Game1 : Game {

    /// <summary>
    /// gameTime drives two kinds of timing here: motion is scaled by elapsed milliseconds through
    /// the scaled factor, while cooldowns and delays subtract elapsed seconds directly.
    /// </summary>
    protected override void Draw(GameTime gameTime) {

      // Stays Vector2.Zero when no player or playerdone sprite exists, and later blocks read zero
      // as "no ship": the start button check, the laser check and the end and game-over screens
      // all test it.
      Vector2  player = Vector2.Zero;
      // First holds the ship's position from before Behave and then becomes the ship's movement
      // this frame, which laser segments add so the beam travels with the ship.
      Vector2  playermove = Vector2.Zero;
      // Location of the main boss part after its Behave; wings, teeth and boss3 parts are
      // positioned from it, and it stays zero when no main boss part is in the list.
      Vector2 bossanchor = Vector2.Zero;
      // Holds the main boss part's position from before Behave, then that part's movement this
      // frame, which boss lasers add to ride along; later in the frame it is reused for the left
      // thumbstick.
      Vector2  target = Vector2.Zero;
      // Spot where an upgrade pickup may appear; it is set only when a destroyed monster's
      // Treasure exceeds 5.
      Vector2     drops = Vector2.Zero;
      // Scratch position reused by almost every block below, so each block sets it before reading
      // it.
      Vector2     temppos = Vector2.Zero;
      int i;

      // left and right start true and are cleared when a boss3top, a boss4tailtarget or an upper
      // or lower boss7target is still in the list; while a flag stays true, the matching boss part
      // reacts in the firing pass (blowfish, collapsing tail, retreating claws).
      bool left = true;
      bool right = true;
      // The frame's work runs only when drawlast is false on entry; it is set true here, so any
      // further Draw call before it is cleared again only calls base.Draw.
      if (drawlast) { base.Draw(gameTime); return; } else { drawlast = true; }

      // While drawdelay is positive, the frame just shows black and counts the delay down in
      // seconds; no sprite moves and nothing is drawn.
      if (drawdelay > 0.0f)
      {
        GraphicsDevice.Clear(Color.Black);
        drawdelay -= gameTime.ElapsedGameTime.TotalSeconds;

        base.Draw(gameTime);
        return;
      }

      // Per-frame motion factor relative to a 16 ms frame: 16 ms gives 1.0, a 33 ms frame gives
      // about 2.06, so speeds stay the same per second at lower frame rates.
      float scaled = ((float)gameTime.ElapsedGameTime.TotalMilliseconds) / 16.0f;

      if (!pause) {
        // An index loop that re-reads Sprites.Count, so trail sprites appended here are visited in
        // the same pass; their trail1 and trail2 behaviors match none of the tests, so they spawn
        // nothing further.
        for(i = 0; i < Sprites.Count; ++i) {
          if (Sprites[i].B == Behavior.shoot1tail1) {
            // Each frame, every tailed shot leaves a new trail sprite at its current location.
            Sprites.Add(new MSprite(T_Shot1Trail, Shot1TrailCenter, Sprites[i].L, Behavior.trail1, false, 0, 0, Vector2.Zero, Color.White));
          }
          if (Sprites[i].B == Behavior.shoot1tail2) {
            Sprites.Add(new MSprite(T_Shot1Trail, Shot1TrailCenter, Sprites[i].L, Behavior.trail2, false, 0, 0, Vector2.Zero, Color.White));
          }
          if (Sprites[i].B == Behavior.shoot1tail3) {
            Sprites.Add(new MSprite(T_Shot2Trail, Shot2TrailCenter, Sprites[i].L, Behavior.trail1, false, 0, 0, Vector2.Zero, Color.White));
          }
          if (Sprites[i].B == Behavior.bomb2) {
            // The bomb2 trail takes the bomb's HP as its own fifth constructor argument.
            Sprites.Add(new MSprite(T_Bomb2Trail, Bomb2TrailCenter, Sprites[i].L, Behavior.trail2, false, Sprites[i].HP, 0, Vector2.Zero, Color.White));
          }
          // The ship is found here, before anything moves, so player holds the position from
          // before this frame's Behave.
          if (Sprites[i].B == Behavior.player || Sprites[i].B == Behavior.playerdone) {
            player = Sprites[i].L;
            // The ship's draw scale is reapplied every frame from the miniship flag.
            if (miniship) { Sprites[i].S = 0.5f; } else { Sprites[i].S = 0.8f; }
            if (invulnerable > 0.0f) {
              // Blink while invulnerable: the ship is half transparent when its X modulo 16 is
              // below invulnerable times 5. For example, invulnerable 2.0 gives 10, so 10 of every
              // 16 X positions are dimmed, and fewer as the timer runs down. CM is not reset once
              // the timer reaches zero.
              if ((((int)Sprites[i].L.X) % 16) < (int)(invulnerable*5.0)) { Sprites[i].CM = 0.5f; } else { Sprites[i].CM = 1.0f; }
            }
          }
        }
      }

      if (!pause)
      {
        // pressed A, start game
        if (player == Vector2.Zero && level > 0 && GamePad.GetState(TehPlayer).Buttons.A == ButtonState.Pressed && gameoverdelay == 0.0)
        {
          // Restart only happens when no ship exists, a level is running and gameoverdelay is
          // exactly zero; level is set to 0 before InitLevel.
          level = 0; InitLevel();
        }
      }

      if (!pause)
      {
        // The laser fires while A is held, a ship exists, charge (a positive shot3delay) remains
        // and guntype is 2.
        if (player != Vector2.Zero && GamePad.GetState(TehPlayer).Buttons.A == ButtonState.Pressed && shot3delay > 0.0 && guntype == 2)
        {
          // The beam starts at a fixed offset from the ship: 12 right and 7 down for the mini
          // ship, 18 and 11 otherwise.
          temppos = player;
          temppos.X += miniship ? 48.0f/4.0f : 72.0f/4.0f;
          temppos.Y += miniship ? 28.0f/4.0f : 44.0f/4.0f;
          // With the end one unit past the start, the segment loop below adds exactly one segment.
          // With bigshot, the start moves up two segment heights and the end sits five heights
          // later, so five segments stack from y-2h to y+2h.
          float laserend = temppos.Y + 1.0f;
          // The laser sound is inserted at Sounds index 1 only when the beam was off and
          // lasersoundcount has run down to zero; the count of 3.1 is reduced at the end of each
          // frame.
          if (!laseron && lasersoundcount == 0.0) {
            Sounds.Insert(1, S_Laser.CreateInstance());
            Sounds[1].Pan = 0.1f;
            Sounds[1].Volume = fxvolume;
            Sounds[1].Play();
            laseron = true;
            lasersoundcount = 3.1;
          }
          // The gun upgrade picks the beam texture and the fifth constructor argument: 5, 6 or 8
          // for upgrades 0, 1 and 2.
          switch(gunupgrade) {
            case 0: if (bigshot > 0.0f) { temppos.Y -= T_Blast3.Height*2.0f; laserend = temppos.Y + T_Blast3.Height*5; }
                    while (temppos.Y < laserend) {
                      Sprites.Add(new MSprite(T_Blast3, Blast3Center, temppos, Behavior.shoot2, false, 5, 0, Vector2.Zero, Color.White));
                      temppos.Y += T_Blast3.Height;
                    } break;
            case 1: if (bigshot > 0.0f) { temppos.Y -= T_Blast3U1.Height*2.0f; laserend = temppos.Y + T_Blast3U1.Height*5; }
                    while (temppos.Y < laserend) {
                      Sprites.Add(new MSprite(T_Blast3U1, Blast3U1Center, temppos, Behavior.shoot2, false, 6, 0, Vector2.Zero, Color.White));
                      temppos.Y += T_Blast3U1.Height;
                    } break;
            case 2: if (bigshot > 0.0f) { temppos.Y -= T_Blast3U2.Height*2.0f; laserend = temppos.Y + T_Blast3U2.Height*5; }
                    while (temppos.Y < laserend) {
                      Sprites.Add(new MSprite(T_Blast3U2, Blast3U2Center, temppos, Behavior.shoot2, false, 8, 0, Vector2.Zero, Color.White));
                      temppos.Y += T_Blast3U2.Height;
                    } break;
          }
          // Holding the beam drains the charge by elapsed seconds.
          shot3delay -= gameTime.ElapsedGameTime.TotalSeconds;
          // Running past zero turns the charge into a negative cooldown of 0.5 minus the
          // overshoot; an overshoot of 0.02 gives -0.48.
          if (shot3delay < 0.0) { shot3delay = -0.5 - shot3delay; }
        } else {
          // While the beam is off, a negative value counts up toward zero and then refills to 1.0,
          // while a partial charge between 0 and 1 becomes a shorter cooldown of (charge - 1) / 2:
          // releasing at 0.6 gives -0.2, about 0.2 seconds before the charge is full again. A
          // charge of exactly 1.0 is left alone.
          if (shot3delay < 0.0) {
            shot3delay += gameTime.ElapsedGameTime.TotalSeconds;
            // When the cooldown crosses zero, the charge is full again.
            if (shot3delay > 0.0) { shot3delay = 1.0; }
          } else if (shot3delay < 1.0) { shot3delay = (shot3delay - 1.0) / 2.0; }
          // Clearing laseron lets the next press start the laser sound again once lasersoundcount
          // reaches zero.
          laseron = false;
        }
      }

      // The view scrolls 4 units per 16 ms whenever a ship exists, on the title level (below 1)
      // and after level 7; during levels 1 to 7 scrolling stops while no ship exists.
      if (!pause) { if (player != Vector2.Zero || level > 7) { progress.X += scaled*4.0f; } else if (level < 1) { progress.X += scaled*4.0f; } }
      if (!pause)
      {
        // Nothing in this pass adds or removes Sprites entries, which the foreach and the nested
        // foreach below rely on; sprites are only changed in place.
        foreach (MSprite s in Sprites)
        {
          // The ship's position from before Behave; it is turned into a movement once the same
          // sprite has behaved.
          if (s.B == Behavior.player || s.B == Behavior.playerdone) { playermove = s.L; }
          if (s.B == Behavior.boss1 || s.B == Behavior.boss2topwing || s.B == Behavior.boss3bottom || s.B == Behavior.boss4headtarget || s.B == Behavior.boss5target || s.B == Behavior.boss6ring1 || s.B == Behavior.boss7body)
          {
            // The main boss part's position from before Behave; it is turned into a movement after
            // its Behave.
            target = s.L;
          }
          // Behave moves the sprite and returns the possibly changed scroll position, so each
          // sprite sees the progress left by the sprites before it.
          progress = s.Behave(scaled, TehPlayer, progress, graphics.PreferredBackBufferWidth, graphics.PreferredBackBufferHeight, scale, speeds[speedupgrade]);

          // The volcano is kept at the ship's X, taken from the first pass.
          if (s.B == Behavior.underwatervolcano) { s.L.X = player.X; }

          // An explosion3 sprite pulls on every nearby sprite and can destroy fixtures and
          // monsters; its HP sets both its reach and its strength.
          if (s.B == Behavior.explosion3)
          {
            foreach (MSprite m in Sprites)
            {
              // Only sprites from 200 units behind to 1300 units ahead of the scroll position are
              // affected.
              if (m.L.X-progress.X > 1300.0f || m.L.X-progress.X < -200.0f) { continue; }
              // Fixtures and bases are handled here, except the boss parts listed next, which the
              // blast leaves alone.
              if (m.isafixture || m.B == Behavior.base1l || m.B == Behavior.base1r || m.B == Behavior.base2l || m.B == Behavior.base2r ||
                  m.B == Behavior.base3l || m.B == Behavior.base3r || m.B == Behavior.fbase) {
                if (m.B == Behavior.boss1 || m.B == Behavior.boss1laserwarn || m.B == Behavior.boss1bottomwing || m.B == Behavior.boss1topwing ||
                    m.B == Behavior.boss2topwing || m.B == Behavior.boss2bottomwing || m.B == Behavior.boss4head || m.B == Behavior.boss4head2 ||
                    m.B == Behavior.boss4tail2 || m.B == Behavior.boss4tail3 || m.B == Behavior.boss4tail4 || m.B == Behavior.boss4hook ||
                    m.B == Behavior.snake || m.B == Behavior.boss5twing || m.B == Behavior.boss5bwing || m.B == Behavior.boss6legs ||
                    m.B == Behavior.boss7link || m.B == Behavior.boss7tclaw || m.B == Behavior.boss7bclaw || m.B == Behavior.boss7body) { continue; }
                float area = 0.0f;
                Vector2 center = Vector2.Zero;
                // Bases, stars, clouds and trees get a fixed area that acts as their weight;
                // larger base and star tiers are heavier: 1000, 4000 and 16000.
                if (m.B == Behavior.base1l || m.B == Behavior.base1r || m.B == Behavior.star1l || m.B == Behavior.star1r) {
                  area = 1000.0f;
                  center = m.L;
                } else if (m.B == Behavior.base2l || m.B == Behavior.base2r || m.B == Behavior.star2l || m.B == Behavior.star2r) {
                  area = 2000.0f*2.0f;
                  center = m.L;
                } else if (m.B == Behavior.base3l || m.B == Behavior.base3r || m.B == Behavior.star3l || m.B == Behavior.star3r) {
                  area = 4000.0f*4.0f;
                  center = m.L;
                } else if (m.B == Behavior.bcloud || m.B == Behavior.scloud || m.B == Behavior.fbase) {
                  area = 2000.0f*2.0f;
                  center = m.L;
                } else if (m.B == Behavior.tree) {
                  // Trees with Y between 875 and 925 weigh 64000; any other tree weighs 4000.
                  if (m.L.Y > 925.0f || m.L.Y < 875.0f) { area = 2000.0f*2.0f; }
                  else { area = 8000.0f*8.0f; }
                  center = m.L;
                } else {
                  // Any other fixture's weight is the sum of its circle areas (pi taken as 3.14)
                  // and rectangle areas, divided by 10; its center is the first circle's center,
                  // or the first rectangle's midpoint when there is no circle.
                  foreach (BoundingCircle b in m.BS)
                  {
                    if (center == Vector2.Zero) { center = b.Center; }
                    area += b.Radius*b.Radius*3.14f;
                  }
                  foreach (BoundingRect b in m.BB)
                  {
                    if (center == Vector2.Zero)
                    {
                      center.X = b.Min.X/2.0f + b.Max.X/2.0f;
                      center.Y = b.Min.Y/2.0f + b.Max.Y/2.0f;
                    }
                    area += (b.Max.X - b.Min.X) * (b.Max.Y - b.Min.Y);
                  }
                  area /= 10.0f;
                }
                // center now points from the fixture toward the explosion.
                center = s.L - center;
                // A fixture is destroyed when its squared distance is below HP / 1.5; an HP of 300
                // reaches a distance of about 14.1. Monsters pay their Treasure twice, and those
                // worth more than 5 mark a drop spot and count the upgrade counter down.
                if (center.LengthSquared() < s.HP / 1.5f) {
                  score += m.Treasure();
                  if (m.isamonster) {
                    score += m.Treasure();
                    if (m.Treasure() > 5) { if (m.BS.Count > 0) { drops = m.BS[0].Center; } else { drops = m.L; } upgradecount -= 1; }
                  }
                  // The destroyed fixture becomes particle3 debris with no bounds, so it stops
                  // colliding but keeps being pulled.
                  m.B = Behavior.particle3;
                  m.isafixture = false;
                  m.isamonster = false;
                  m.BB.Clear();
                  m.BS.Clear();
                  m.UpdateBounding();
                }
                // The pull grows with HP cubed and shrinks with weight and squared distance: HP
                // 10, area 1000 and squared distance 100 give a velocity change of 500 / (1000 *
                // 100 * 64) * 1.25, about 0.0001.
                area *= center.LengthSquared();
                center /= center.Length();
                center *= s.HP*s.HP*s.HP / 2;
                center /= area*64.0f;
                m.V += center * 1.25f;
              }
              // Monsters and debris feel the pull too, but bases and boss lasers are skipped.
              if (m.isamonster || m.B == Behavior.particle3) {
                if (m.B == Behavior.base1l || m.B == Behavior.base1r || m.B == Behavior.base2l || m.B == Behavior.base2r ||
                    m.B == Behavior.base3l || m.B == Behavior.base3r || m.B == Behavior.fbase) { continue; }
                if (m.B == Behavior.bosslaser || m.B == Behavior.bossrightlaser ||
                    m.B == Behavior.bossuplaser || m.B == Behavior.bossdownlaser) { continue; }
                // Debris touching the explosion stops and shrinks by 0.05 per frame, never below
                // zero.
                if (m.B == Behavior.particle3 && m.Collides(s)) { m.V = Vector2.Zero; m.S -= 0.05f;
                 if (m.S < 0.0f) { m.S = 0.0f; }
                } else {
                  // Same pull as for fixtures, but the weight is the plain shape area with no
                  // divide by 10 and no factor of 64, so a monster of the same shape gets 640
                  // times the push.
                  float area = 0.0f;
                  Vector2 center = Vector2.Zero;
                  foreach (BoundingCircle b in m.BS)
                  {
                    if (center == Vector2.Zero) { center = b.Center; }
                    area += b.Radius*b.Radius*3.14f;
                  }
                  foreach (BoundingRect b in m.BB)
                  {
                    if (center == Vector2.Zero) { center = b.Min/2.0f + b.Max/2.0f; }
                    area += (b.Max.X - b.Min.X) * (b.Max.Y - b.Min.Y);
                  }
                  center = s.L - center;
                  area *= center.LengthSquared();
                  center /= center.Length();
                  center *= s.HP*s.HP*s.HP / 2;
                  center /= area;
                  m.V += center*1.25f;

                  // A monster pushed past a speed of about 22.4 (squared speed 500) is destroyed:
                  // it pays its Treasure once, may mark a drop, becomes half-dimmed debris and
                  // loses its bounds.
                  if (m.V.LengthSquared() > 500.0f && m.B != Behavior.particle3) {
                    score += m.Treasure();
                    if (m.Treasure() > 5) { if (m.BS.Count > 0) { drops = m.BS[0].Center; } else { drops = m.L; } upgradecount -= 1; }
                    m.B = Behavior.particle3;
                    m.isamonster = false;
                    m.BB.Clear();
                    m.BS.Clear();
                    m.UpdateBounding();
                    m.CM = 0.5f;
                  }
                }
              }
            }
          }

          // A bomb2 homes in on the nearest boss or monster unless the left trigger is held at
          // 0.25 or more.
          if (s.B == Behavior.bomb2)
          {
            float nearest = 1000000.0f;
            temppos = s.L;
            if (GamePad.GetState(TehPlayer).Triggers.Left < 0.25f)
            {
              foreach (MSprite m in Sprites)
              {
                // Candidates must lie 100 to 1000 units ahead of the scroll position and between Y
                // 0 and 1024.
                if (m.L.X-progress.X > 1000.0f || m.L.X-progress.X < 100.0f || m.L.Y > 1024.0f || m.L.Y < 0.0f) { continue; }
                if (m.isaboss || m.isamonster)
                {
                  // A target's location is its first circle's center, or else its first
                  // rectangle's midpoint; nearest compares squared distances.
                  Vector2 loc = Vector2.Zero;
                  if (m.BS.Count > 0) {
                    loc = m.BS[0].Center;
                  } else {
                    loc = m.BB[0].Min*0.5f + m.BB[0].Max*0.5f;
                  }
                  float distance = (loc - s.L).LengthSquared();
                  if (distance < nearest)
                  {
                    nearest = distance;
                    temppos = loc;
                  }
                }
              }
            }
            // With no target found, the bomb heads for a spot in front of the ship: 40 or 58 units
            // ahead plus HP / 4, and 5 or 8 units down.
            if (temppos == s.L) { temppos.X = player.X + (miniship ? 40 : 58) + s.HP/4; temppos.Y = player.Y + (miniship ? 5 : 8); }
            temppos -= s.L;
            // The step is capped at 6 units per 16 ms frame: a gap longer than 6 is scaled to
            // length 6, while a shorter gap is closed in one step before scaled is applied.
            if (temppos.LengthSquared() > 36.0f)
            {
              temppos /= temppos.Length();
              temppos *= 6.0f;
            }
            s.L += temppos * scaled;
          }

          // After Behave the main boss part sets the anchor, and target becomes its movement this
          // frame.
          if (s.B == Behavior.boss1 || s.B == Behavior.boss2topwing || s.B == Behavior.boss3bottom || s.B == Behavior.boss4headtarget || s.B == Behavior.boss5target || s.B == Behavior.boss6ring1 || s.B == Behavior.boss7body)
          {
            bossanchor = s.L;
            target = s.L - target;
          }
          if (s.B == Behavior.boss7link || s.B == Behavior.boss7target || s.B == Behavior.boss7tclaw || s.B == Behavior.boss7bclaw || s.B == Behavior.boss7body)
          {
            // Every boss7 part starts moving right at 4 units per frame once the anchor is within
            // 1100 of the scroll position; the anchor value used is the one set so far in this
            // pass.
            if (bossanchor.X-progress.X < 1100.0f) { s.V.X = 4.0f; }
          }
          // These flags are cleared for the rest of the frame by any matching sprite, whatever its
          // place in the list.
          if (s.B == Behavior.boss3top) { left = false; }
          if (s.B == Behavior.boss4tailtarget) { right = false; }
          if (s.B == Behavior.boss7target && s.L.Y < 512.0f) { left = false; }
          if (s.B == Behavior.boss7target && s.L.Y > 512.0f) { right = false; }

          // After Behave, playermove becomes the ship's movement this frame.
          if (s.B == Behavior.player || s.B == Behavior.playerdone) { playermove = s.L - playermove; }
          // Boss lasers move with the boss and laser segments move with the ship, both by this
          // frame's movement.
          if (s.B == Behavior.bosslaser || s.B == Behavior.bossuplaser || s.B == Behavior.bossdownlaser || s.B == Behavior.boss1laserwarn) { s.L += target; }
          else if (s.B == Behavior.shoot2) { s.L += playermove; }
          else if (s.B == Behavior.boss1topwing || s.B == Behavior.boss1toptarget) {
            // Boss1 wings and their targets are pinned 150·S ahead of the anchor and 120·S above
            // or below it.
            s.L.X = bossanchor.X + 150.0f * s.S;
            s.L.Y = bossanchor.Y - 120.0f * s.S;
          } else if (s.B == Behavior.boss1bottomwing || s.B == Behavior.boss1bottomtarget) {
            s.L.X = bossanchor.X + 150.0f * s.S;
            s.L.Y = bossanchor.Y + 120.0f * s.S;
          } else if (s.B == Behavior.boss2topwing || s.B == Behavior.boss2bottomwing || s.B == Behavior.boss2target) {
            // Boss2 parts drift vertically toward the ship, more strongly further right on screen:
            // weight = screen X / 3000 and the new Y is (Y + playerY·weight) / (weight + 1). At
            // screen X 1500, Y 400 and player Y 700, the result is 500.
            temppos = s.L;
            float weight = (s.L.X-progress.X)/3000.0f;
            temppos.Y = (temppos.Y + player.Y*weight)/(weight+1.0f);
            // The top wing's vertical shift is added to target so the boss lasers follow it.
            if (s.B == Behavior.boss2topwing) { target += temppos-s.L; }

            s.L = temppos;
            // The anchor moves to this part's new spot, so teeth visited later in the pass follow
            // it.
            bossanchor = temppos;
          } else if ((s.B == Behavior.boss3top || s.B == Behavior.boss3bottom || s.B == Behavior.bossrneedle || s.B == Behavior.bosslneedle)
                     && s.V == Vector2.Zero)
          {
            // Boss3 parts at rest follow a sine wave driven by scroll position: phase is progress
            // mod 3000, or doubled from mod 1500 when the part is rotating, which makes the wave
            // run twice as fast.
            float x = bossanchor.X - progress.X;
            int phase = (int)progress.X;
            if (s.R == 0.0f) {
              phase %= 3000;
            } else {
              phase %= 1500;
              phase *= 2;
            }
            if (bossanchor == Vector2.Zero) {
              // With no anchor, the parts gain downward velocity each frame.
              s.V.Y += scaled*15.0f;
            } else {
              // The wave target is 640 plus 256·sin(phase·pi/300), a full cycle every 600 phase
              // units. Closer than 400 on screen the part sits on the anchor's Y; from 400 to 500
              // it blends linearly from the ship's Y (or the anchor's Y once phase is 2500 or
              // more) to the wave; beyond 500 it follows the wave. At x 450 the mix is half and
              // half.
              float y = 512.0f + 128.0f + (float)(Math.Sin((phase)*Math.PI / 300.0)* 256.0f);
              if (x < 400.0f) { s.L.Y = bossanchor.Y; }
              else if (x < 500.0f) { if (phase < 2500) { s.L.Y = (player.Y*(500.0f-x) + y*(x-400.0f)) / 100.0f; } else { s.L.Y = (bossanchor.Y*(500.0f-x) + y*(x-400.0f)) / 100.0f; } }
              else { s.L.Y = y; }
              // The top sits 160 above the bottom, and the needles 240 above.
              if (s.B == Behavior.boss3top) { s.L.Y -= 160.0f; }
              if (s.B == Behavior.bossrneedle) { s.L.Y -= 240.0f; }
              if (s.B == Behavior.bosslneedle) { s.L.Y -= 240.0f; }
            }
          }
          else if (s.B == Behavior.bigfish)
          {
            // As the big fish scrolls from 700 to 600 on screen, its Y moves from 512 to the
            // ship's Y; at x 650 it is halfway between them.
            if (s.L.X - progress.X < 700.0f && s.L.X - progress.X > 600.0f)
            {
              float x = s.L.X - progress.X;
              s.L.Y = ((700.0f-x) * player.Y + (x-600.0f) * 512.0f) / 100.0f;
            }
          }

          // The teeth are pinned to the anchor at fixed offsets: four at 190 above, 120 to 300
          // ahead in steps of 60, and four at 190 below in the reverse order.
          switch(s.B)
          {
            case Behavior.boss2tooth1: s.L.X = bossanchor.X + 120; s.L.Y = bossanchor.Y - 190; break;
            case Behavior.boss2tooth2: s.L.X = bossanchor.X + 180; s.L.Y = bossanchor.Y - 190; break;
            case Behavior.boss2tooth3: s.L.X = bossanchor.X + 240; s.L.Y = bossanchor.Y - 190; break;
            case Behavior.boss2tooth4: s.L.X = bossanchor.X + 300; s.L.Y = bossanchor.Y - 190; break;
            case Behavior.boss2tooth5: s.L.X = bossanchor.X + 300; s.L.Y = bossanchor.Y + 190; break;
            case Behavior.boss2tooth6: s.L.X = bossanchor.X + 240; s.L.Y = bossanchor.Y + 190; break;
            case Behavior.boss2tooth7: s.L.X = bossanchor.X + 180; s.L.Y = bossanchor.Y + 190; break;
            case Behavior.boss2tooth8: s.L.X = bossanchor.X + 120; s.L.Y = bossanchor.Y + 190; break;
          }
       }
     }

     // An upgrade appears only when a drop spot was marked this frame and the counter has reached
     // zero; the counter is then refilled by (upgrades + 1)·5, which is 15 when upgrades is 2. It
     // is inserted just after bomb3layer in the list, so its place in the draw order is fixed.
     if (!pause) { if (drops != Vector2.Zero) { if (upgradecount <= 0) { upgradecount += (upgrades+1)*5;
       Sprites.Insert(bomb3layer+1, new MSprite(T_Upgrade, UpgradeCenter, drops, Behavior.upgrade, false, 0, 0, Vector2.Zero, Color.White));
     } } }

     // Level 5 scrolls faster while progress is within two fixed bands.
     if (!pause) { if (level == 5) { if (progress.X > 15000.0f && progress.X < 25000.0f) { progress.X += scaled*3.0f; }
                   if (progress.X > 25000.0f && progress.X < 35000.0f) { progress.X += scaled *= 6.0f; } } }

     // bossanchor stays zero when no boss anchor exists, and -progress.X is then under 2000, so the
     // music also switches once the boss is gone.
     if (!pause) { if (level > 0 && bossanchor.X - progress.X < 2000.0f && !bossmusic) {
         // Sounds[0] holds the music track; the level track is stopped, disposed and replaced by
         // the looped boss track, and bossmusic keeps this from repeating.
         bossmusic = true; Sounds[0].Stop(); Sounds[0].Dispose(); Sounds.RemoveAt(0);
         Sounds.Insert(0, S_Boss.CreateInstance()); Sounds[0].Volume = volume; Sounds[0].IsLooped = true; Sounds[0].Play();
     } }

     if (!pause)
     {
       // The left stick sets the bomb direction once it is pushed past a length of 0.25 (squared
       // 0.0625). Stick Y is flipped because screen Y grows downward, and a vertical tilt of 0.25
       // or less keeps the previous Y. X needs more than 0.5 either way, or it becomes 0.
       target = GamePad.GetState(TehPlayer).ThumbSticks.Left;
       if (target.LengthSquared() > 0.0625)
       {
         if (target.Y < -0.25) { Bombdir.Y = +1.0f; } else if (target.Y > 0.25) { Bombdir.Y = -1.0f; }
         if (target.X < -0.50) { Bombdir.X = -1.0f; } else if (target.X > 0.50) { Bombdir.X = +1.0f; } else { Bombdir.X= 0.0f; }
       }
     }

     // Boss attack timers run only while the anchor is within 1500 of the scroll position.
     if (!pause) { if (bossanchor.X-progress.X < 1500.0f)
     {
       bossdelay  -= gameTime.ElapsedGameTime.TotalSeconds;
       boss2delay -= gameTime.ElapsedGameTime.TotalSeconds;
       boss3delay -= gameTime.ElapsedGameTime.TotalSeconds;
       boss7delay -= gameTime.ElapsedGameTime.TotalSeconds;
     } }

     // An index loop, because attack sprites are appended during the pass and boss3 needles are
     // inserted before the current entry.
     if (!pause) { for(i = 0; i < Sprites.Count; ++i)
     {
       // Attacks keyed to scroll position: on each 250-unit cycle the first 33 units fire, about 8
       // frames at 4 units per frame.
       int firephase = (int)progress.X;
       firephase %= 250;
       // miniboss2 fires right-moving lasers only while its Y is between 128 and 896.
       if (Sprites[i].B == Behavior.miniboss2 && firephase < 33 && Sprites[i].L.Y > 1*128.0f && Sprites[i].L.Y < 7*128.0f) // rights
       {
         temppos = Sprites[i].L;
         temppos.X += 48.0f;
         Sprites.Add(new MSprite(T_BossLaserSmall, Blast3Center, temppos, Behavior.bossrightlaser, false, 1, 0, Sprites[i].V, Color.Gold));
       }

       // boss5's target fires left-moving lasers once the anchor is within 1010 of the scroll
       // position.
       if (Sprites[i].B == Behavior.boss5target && firephase < 33 && bossanchor.X-progress.X < 1010.0f) // lefts
       {
         temppos = Sprites[i].L;
         temppos.X -= 48.0f;
         Sprites.Add(new MSprite(T_BossLaserSmall, Blast3Center, temppos, Behavior.bosslaser, false, 1, 0, Sprites[i].V, Color.Gold));
       }
       // The big fish fires while 700 to 1000 on screen. x is reduced modulo 100 and, when below
       // 50, modulo 10, and the remainder picks eyes, noses or teeth. For example 741.5 reduces to
       // 1.5, the eyes, while 763.5 reduces to 63.5 and fires nothing.
       if (Sprites[i].B == Behavior.bigfish)
       {
         float x = Sprites[i].L.X-progress.X;
         if (x > 7.0f*100.0f && x < 10.0f*100.0f)
         {
           while (x > 100.0f) { x -= 100.0f; }
           if (x < 50.0f)
           {
             while (x > 10.0f) { x -= 10.0f; }
             if ((x > 1.0f && x < 2.0f) || (x > 8.0f && x < 9.0f))      { // eyes
                 temppos = Vector2.Zero;
                 // Shot positions are the sprite's location minus its C offset plus fixed
                 // coordinates, shifted back by Blast3Center.
                 temppos.X = Sprites[i].L.X - Sprites[i].C.X + 73.0f - Blast3Center.X;
                 temppos.Y = Sprites[i].L.Y - Sprites[i].C.Y + 161.0f - Blast3Center.Y;
                 Sprites.Add(new MSprite(T_Blast3, Blast3Center, temppos, Behavior.bosslaser, false, 1, 0, Sprites[i].V, Color.LightCyan));
                 temppos.Y = Sprites[i].L.Y - Sprites[i].C.Y + 392.0f - Blast3Center.Y;
                 Sprites.Add(new MSprite(T_Blast3, Blast3Center, temppos, Behavior.bosslaser, false, 1, 0, Sprites[i].V, Color.LightCyan));
             } else if ((x > 2.0f && x < 3.0f) || (x > 7.0f && x < 8.0f)) { // noses
                 temppos = Vector2.Zero;
                 temppos.X = Sprites[i].L.X - Sprites[i].C.X + 120.0f - Blast3Center.X;
                 temppos.Y = Sprites[i].L.Y - Sprites[i].C.Y + 112.0f - Blast3Center.Y;
                 Sprites.Add(new MSprite(T_Blast3, Blast3Center, temppos, Behavior.bosslaser, false, 1, 0, Sprites[i].V, Color.LightCyan));
                 temppos.X = Sprites[i].L.X - Sprites[i].C.X + 111.0f - Blast3Center.X;
                 temppos.Y = Sprites[i].L.Y - Sprites[i].C.Y + 451.0f - Blast3Center.Y;

                 Sprites.Add(new MSprite(T_Blast3, Blast3Center, temppos, Behavior.bosslaser, false, 1, 0, Sprites[i].V, Color.LightCyan));
             } else if ((x > 3.0f && x < 4.0f) || (x > 6.0f && x < 7.0f)) { // teeth
                 temppos = Vector2.Zero;
                 temppos.X = Sprites[i].L.X - Sprites[i].C.X + 153.0f - Blast3Center.X;
                 temppos.Y = Sprites[i].L.Y - Sprites[i].C.Y + 53.0f - Blast3Center.Y;
                 Sprites.Add(new MSprite(T_Blast3, Blast3Center, temppos, Behavior.bosslaser, false, 1, 0, Sprites[i].V, Color.LightCyan));
                 temppos.X = Sprites[i].L.X - Sprites[i].C.X + 157.0f - Blast3Center.X;
                 temppos.Y = Sprites[i].L.Y - Sprites[i].C.Y + 489.0f - Blast3Center.Y;
                 Sprites.Add(new MSprite(T_Blast3, Blast3Center, temppos, Behavior.bosslaser, false, 1, 0, Sprites[i].V, Color.LightCyan));
             }
           }
         }
       }
       if (bossanchor.X-progress.X < 1500.0f) {
       // Boss2's teeth fire in turn on a 3000-unit cycle, each for a 75-unit window from 850 to
       // 1450: the upper four shoot down and the lower four shoot up.
       firephase = (int)progress.X;
       firephase %= 3000;
       if (Sprites[i].B == Behavior.boss2tooth1 && firephase > 850 && firephase < 925)
       {
         temppos = Sprites[i].L;
         temppos.Y += 120.0f;
         Sprites.Add(new MSprite(T_Boss2Laser, Boss2LaserCenter, temppos, Behavior.bossdownlaser, false, 3, 0, Vector2.Zero, Color.White));
       }
       if (Sprites[i].B == Behavior.boss2tooth2 && firephase > 925 && firephase < 1000)
       {
         temppos = Sprites[i].L;
         temppos.Y += 120.0f;
         Sprites.Add(new MSprite(T_Boss2Laser, Boss2LaserCenter, temppos, Behavior.bossdownlaser, false, 3, 0, Vector2.Zero, Color.White));
       }
       if (Sprites[i].B == Behavior.boss2tooth3 && firephase > 1000 && firephase < 1075)
       {
         temppos = Sprites[i].L;
         temppos.Y += 120.0f;
         Sprites.Add(new MSprite(T_Boss2Laser, Boss2LaserCenter, temppos, Behavior.bossdownlaser, false, 3, 0, Vector2.Zero, Color.White));
       }
       if (Sprites[i].B == Behavior.boss2tooth4 && firephase > 1075 && firephase < 1150)
       {
         temppos = Sprites[i].L;
         temppos.Y += 120.0f;
         Sprites.Add(new MSprite(T_Boss2Laser, Boss2LaserCenter, temppos, Behavior.bossdownlaser, false, 3, 0, Vector2.Zero, Color.White));
       }
       if (Sprites[i].B == Behavior.boss2tooth5 && firephase > 1150 && firephase < 1225)
       {
         temppos = Sprites[i].L;
         temppos.Y -= 120.0f;
         Sprites.Add(new MSprite(T_Boss2Laser, Boss2LaserCenter, temppos, Behavior.bossuplaser, false, 3, 0, Vector2.Zero, Color.White));
       }
       if (Sprites[i].B == Behavior.boss2tooth6 && firephase > 1225 && firephase < 1300)
       {
         temppos = Sprites[i].L;
         temppos.Y -= 120.0f;
         Sprites.Add(new MSprite(T_Boss2Laser, Boss2LaserCenter, temppos, Behavior.bossuplaser, false, 3, 0, Vector2.Zero, Color.White));
       }
       if (Sprites[i].B == Behavior.boss2tooth7 && firephase > 1300 && firephase < 1375)
       {
         temppos = Sprites[i].L;
         temppos.Y -= 120.0f;
         Sprites.Add(new MSprite(T_Boss2Laser, Boss2LaserCenter, temppos, Behavior.bossuplaser, false, 3, 0, Vector2.Zero, Color.White));
       }
       if (Sprites[i].B == Behavior.boss2tooth8 && firephase > 1375 && firephase < 1450)
       {
         temppos = Sprites[i].L;
         temppos.Y -= 120.0f;
         Sprites.Add(new MSprite(T_Boss2Laser, Boss2LaserCenter, temppos, Behavior.bossuplaser, false, 3, 0, Vector2.Zero, Color.White));
       }
       // A bubble aimed at the ship at speed 10, fired each time boss2delay runs out.
       if (Sprites[i].B == Behavior.boss2target && boss2delay < 0.0)     // bubbles
       {
         temppos = bossanchor;
         Vector2 progmove = Vector2.Zero;
         temppos.X += 500.0f;
         progmove = player - temppos;
         progmove /= progmove.Length();
         progmove *= 10.0f;
         Sprites.Add(new MSprite(T_Boss1Shot, Boss1ShotCenter, temppos, Behavior.bossbubble, false, 3, 0, progmove, Color.White));
       }
       // The snake's head shares boss2delay and fires only within 1200 of the scroll position.
       if (Sprites[i].B == Behavior.boss4headtarget && boss2delay < 0.0 && Sprites[i].L.X-progress.X < 1200.0f) // snake bubbles
       {
         temppos = Sprites[i].L;
         Vector2 progmove = player - temppos;
         progmove /= progmove.Length();
         progmove *= 10.0f;
         Sprites.Add(new MSprite(T_Boss1Shot, Boss1ShotCenter, temppos, Behavior.bossbubble, false, 5, 0, progmove, Color.White));
       }
       if (Sprites[i].B == Behavior.boss7target && boss7delay < 0.0)
       {
         temppos = Sprites[i].L;
         Vector2 progmove = player - temppos;
         progmove /= progmove.Length();
         progmove *= 10.0f;
         // The boss7 bubble starts 100 units along its aim so it clears the shooter.
         Sprites.Add(new MSprite(T_Boss1Shot, Boss1ShotCenter, temppos + progmove*10.0f, Behavior.bossbubble, false, 7, 0, progmove, Color.White));
       }

       // Boss1's wings fire lasers during the first 2000 units of each 4250-unit cycle.
       firephase = (int)progress.X;
       firephase %= 4250;
       if (Sprites[i].B == Behavior.boss1topwing && firephase < 2000)     // horizontals
       {
         temppos = bossanchor;
         temppos.X -= 240.0f;
         temppos.Y -= 105.0f;
         Sprites.Add(new MSprite(T_Blast3, Blast3Center, temppos, Behavior.bosslaser, false, 1, 0, Vector2.Zero, Color.LightGreen));
       }
       if (Sprites[i].B == Behavior.boss1bottomwing && firephase < 2000)
       {
         temppos = bossanchor;
         temppos.X -= 240.0f;
         temppos.Y += 105.0f;
         Sprites.Add(new MSprite(T_Blast3, Blast3Center, temppos, Behavior.bosslaser, false, 1, 0, Vector2.Zero, Color.LightGreen));
       }
       // The middle target fires a bubble aimed at the ship each time bossdelay runs out.
       if (Sprites[i].B == Behavior.boss1midtarget && bossdelay < 0.0)
       {
         temppos = bossanchor;
         Vector2 progmove = Vector2.Zero;
         temppos.X -= 160.0f;
         progmove = player - temppos;
         progmove /= progmove.Length();
         progmove *= 10.0f;
         Sprites.Add(new MSprite(T_Boss1Shot, Boss1ShotCenter, temppos, Behavior.bossbubble, false, 3, 0, progmove, Color.White));
       }
       // Fan shots: theta sweeps a quarter turn from pi/2 across 333 phase units. The upper
       // target's shots turn from left (-10, 0) to straight down (0, 10), the lower target's from
       // left to straight up; between 3166 and 3500 both fire together.
       if (Sprites[i].B == Behavior.boss1toptarget && firephase > 2500 && firephase < 2833 && bossdelay < 0.0)
       {
         temppos = bossanchor;
         Vector2 progmove = Vector2.Zero;
         double theta = (firephase-2500) * Math.PI/333.0/2.0 + Math.PI/2.0;
         temppos.Y -= 300.0f;
         progmove.X = 0.0f - (float)Math.Sin(theta)*10.0f;
         progmove.Y = 0.0f - (float)Math.Cos(theta)*10.0f;
         Sprites.Add(new MSprite(T_Boss1Shot, Boss1ShotCenter, temppos, Behavior.bossbubble, false, 3, 0, progmove, Color.White));
       }
       if (Sprites[i].B == Behavior.boss1bottomtarget && firephase > 2833 && firephase < 3166 && bossdelay < 0.0)
       {
         temppos = bossanchor;
         Vector2 progmove = Vector2.Zero;
         double theta = (firephase-2833) * Math.PI/333.0/2.0 + Math.PI/2.0;
         temppos.Y += 300.0f;
         progmove.X = 0.0f - (float)Math.Sin(theta)*10.0f;
         progmove.Y = (float)Math.Cos(theta)*10.0f;
         Sprites.Add(new MSprite(T_Boss1Shot, Boss1ShotCenter, temppos, Behavior.bossbubble, false, 3, 0, progmove, Color.White));
       }
       if (Sprites[i].B == Behavior.boss1toptarget && firephase > 3166 && firephase < 3500 && bossdelay < 0.0)
       {
         temppos = bossanchor;
         Vector2 progmove = Vector2.Zero;
         double theta = (firephase-3166) * Math.PI/333.0/2.0 + Math.PI/2.0;
         temppos.Y -= 300.0f;
         progmove.X = 0.0f - (float)Math.Sin(theta)*10.0f;
         progmove.Y = 0.0f - (float)Math.Cos(theta)*10.0f;
         Sprites.Add(new MSprite(T_Boss1Shot, Boss1ShotCenter, temppos, Behavior.bossbubble, false, 3, 0, progmove, Color.White));
       }
       if (Sprites[i].B == Behavior.boss1bottomtarget && firephase > 3166 && firephase < 3500 && bossdelay < 0.0)
       {
         temppos = bossanchor;
         Vector2 progmove = Vector2.Zero;
         double theta = (firephase-3166) * Math.PI/333.0/2.0 + Math.PI/2.0;
         temppos.Y += 300.0f;
         progmove.X = 0.0f - (float)Math.Sin(theta)*10.0f;
         progmove.Y = (float)Math.Cos(theta)*10.0f;
         Sprites.Add(new MSprite(T_Boss1Shot, Boss1ShotCenter, temppos, Behavior.bossbubble, false, 3, 0, progmove, Color.White));
       }

       firephase = (int)progress.X;
       if (Sprites[i].R == 0.0f) {
         firephase %= 3000;
       } else {
         firephase %= 1500;
         firephase *= 2;
       }
       // A resting needle launches when boss3delay runs out: it stops counting as boss, becomes a
       // monster and flies at 16 units per frame to the right, or to the left for the left needle.
       if (Sprites[i].B == Behavior.bossrneedle && Sprites[i].V == Vector2.Zero && boss3delay < 0.0)
       {
         Sprites[i].isaboss = false; Sprites[i].isamonster = true; Sprites[i].V.X = 16.0f;
       }
       if (Sprites[i].B == Behavior.bosslneedle && Sprites[i].V == Vector2.Zero && boss3delay < 0.0)
       {
         Sprites[i].isaboss = false; Sprites[i].isamonster = true; Sprites[i].V.X = -16.0f;
       }

       // Each time boss3delay runs out, two needles are inserted at i, 200 and 400 above the top
       // and 50 to its left; each ++i steps past an inserted needle so i still points at the top
       // piece.
       if (Sprites[i].B == Behavior.boss3top && boss3delay < 0.0)     // barricade
       {
         temppos = Sprites[i].L;
         temppos.X -=  50.0f; temppos.Y -= 200.0f;
         Sprites.Insert(i, new MSprite(T_BossLNeedle, BossNeedleCenter, temppos, Behavior.bosslneedle, false, 40, 0, Vector2.Zero, Color.White));
         ++i;
         temppos.Y -= 200.0f;
         Sprites.Insert(i, new MSprite(T_BossRNeedle, BossNeedleCenter, temppos, Behavior.bossrneedle, false, 40, 0, Vector2.Zero, Color.White));
         ++i;
       }
       // Once no boss3top remains, the bottom spins and, each time boss3delay runs out, throws a
       // flyfish up from just below Y 1024 with velocity (-12, -22).
       if (Sprites[i].B == Behavior.boss3bottom && left) // blowfish
       {
         Sprites[i].R = 0.03f;
         if (boss3delay < 0.0) {
           temppos = Sprites[i].L;
           Vector2 progmove = Vector2.Zero;
           temppos.Y = 1024.0f + FlyFishCenter.Y;
           temppos.X += 150.0f;
           progmove.X = -12.0f; progmove.Y = -22.0f;
           Sprites.Add(new MSprite(T_FlyFish, FlyFishCenter, temppos, Behavior.flyfish, false, 20, 0, progmove, Color.White));
         }
       }

       // Once no boss4tailtarget remains, the tail pieces and hook turn into falling tree sprites.
       if (Sprites[i].B == Behavior.boss4tail2 || Sprites[i].B == Behavior.boss4tail3  || Sprites[i].B == Behavior.boss4tail4 || Sprites[i].B == Behavior.boss4hook)
       {
         if (right) {
           Sprites[i].B = Behavior.tree; Sprites[i].V.Y = 5.0f;
         }
       }
       // Once no upper (or lower) boss7target remains, the claw pieces in that half leave at 10
       // units per frame and are trashed beyond Y -100 or 1124.
       if (Sprites[i].B == Behavior.boss7link || Sprites[i].B == Behavior.boss7bclaw || Sprites[i].B == Behavior.boss7tclaw)
       {
         if (left && Sprites[i].L.Y < 512.0f) { Sprites[i].V.Y = -10.0f; if (Sprites[i].L.Y < -100.0f) { Sprites[i].Trash = true; } }
         if (right && Sprites[i].L.Y > 512.0f)  { Sprites[i].V.Y = +10.0f; if (Sprites[i].L.Y > 1124.0f) { Sprites[i].Trash = true; } }
       }
       // On level 3, a ship low in the water (Y above 850) past X 55000 leaves seafoam each frame,
       // angled by scroll position and drifting up-left.
       if (Sprites[i].B == Behavior.player && Sprites[i].L.Y > 850.0f && Sprites[i].L.X > 55000.0f && level == 3)
       {
         Sprites.Add(new MSprite(T_Death, DeathCenter, Sprites[i].L + Sprites[i].C*Sprites[i].S, Behavior.seafoam, false, 0, (int)progress.X % 360, Vector2.One*-10.0f, Color.White));
       }
       }
     } }

     // Expired timers reload by their period (0.33, 0.6, 0.9 and 1.2 seconds) after the attack
     // pass, so each attack that checks a timer fires once per expiry.
     if (!pause) { if (bossanchor.X-progress.X < 1500.0f) {
       if (bossdelay  < 0.0) { bossdelay += 0.33; }
       if (boss2delay < 0.0) { boss2delay += 0.6; }
       if (boss3delay < 0.0) { boss3delay += 0.9; }
       if (boss7delay < 0.0) { boss7delay += 1.2; }
     } }

     // The screen is cleared every frame, including paused ones.
     GraphicsDevice.Clear(Color.Black);

     // --------------------------------------------------------------------- //
     //                                   DRAW                                //
     // --------------------------------------------------------------------- //

     spriteBatch.Begin();

     foreach (MSprite s in Sprites)
     {
       // Each sprite draws itself relative to the scroll position; the shield texture is passed
       // only while shield is positive.
       s.Draw(spriteBatch, progress, graphics.PreferredBackBufferWidth, scale, T_MuzzleFlash, shield > 0 ? T_Shield : null);
       // While a bomb is being deployed, a half-transparent preview sits 60 units (bomb type 0) or
       // 40 units (type 2) along Bombdir; other bomb types show none.
       if (s.B == Behavior.player && bombdeploy) {
         switch (bombtype) {
           case 0: spriteBatch.Draw(T_Bomb1, (s.L - progress + Bombdir*60.0f)*scale, null, Color.White * 0.5f,
                   0.0f, Bomb1Center, scale, SpriteEffects.None, 0.0f); break;
           case 2: spriteBatch.Draw(T_Bomb3, (s.L - progress + Bombdir*40.0f)*scale, null, Color.White * 0.5f,
                   0.0f, Bomb3Center, scale, SpriteEffects.None, 0.0f); break;
         }
       }
     }
     // The muzzle flash texture is cleared after it has been drawn, unless paused.
     if (!pause) { T_MuzzleFlash = null; }

     // BOUNDING BOX, PRESSING KEY NEEDED
     if (Keyboard.GetState(TehPlayer).IsKeyDown(Keys.LeftAlt))
     {
       // Debug markers: each rectangle gets a plus at its four corners, and each circle is drawn
       // scaled by radius / 50.
       foreach (MSprite s in Sprites)
       {
         foreach (BoundingRect b in s.BB)
         {
           temppos = Vector2.Zero;
           temppos = b.Min;
           spriteBatch.Draw(T_BoundingPlus, (temppos-progress)*scale, null, Color.White,
                   0.0f, BoundingPlusCenter, scale, SpriteEffects.None, 0.0f);
           temppos.Y = b.Max.Y;
           spriteBatch.Draw(T_BoundingPlus, (temppos-progress)*scale, null, Color.White,
                   0.0f, BoundingPlusCenter, scale, SpriteEffects.None, 0.0f);
           temppos.X = b.Max.X;
           spriteBatch.Draw(T_BoundingPlus, (temppos-progress)*scale, null, Color.White,
                   0.0f, BoundingPlusCenter, scale, SpriteEffects.None, 0.0f);
           temppos.Y = b.Min.Y;
           spriteBatch.Draw(T_BoundingPlus, (temppos-progress)*scale, null, Color.White,
                   0.0f, BoundingPlusCenter, scale, SpriteEffects.None, 0.0f);
         }
         foreach (BoundingCircle b in s.BS)
         {
           temppos = Vector2.Zero;
           float circlescale = b.Radius / 50.0f;
           temppos = b.Center;
           spriteBatch.Draw(T_BoundingCircle, (temppos-progress)*scale, null, Color.White,
                   0.0f, BoundingCircleCenter, circlescale*scale, SpriteEffects.None, 0.0f);
         }
       }
     }

     // GUI

     if (level > 0)
     {
       // The upgrade bar sits near the bottom left at half of the overall scale.
       temppos = Vector2.Zero;
       Color guicolor = Color.White;
       float guiscale = scale/2.0f;

       // bombs

       temppos.X = graphics.PreferredBackBufferWidth / 12;
       temppos.Y = graphics.PreferredBackBufferHeight*11 / 12;
       // The whole bar is drawn at half strength when no spare upgrades remain.
       if (usedupgrades == upgrades) { guicolor *= 0.5f; }
       spriteBatch.Draw(T_GUIB, temppos, null, guicolor,
                        0.0f, GUIBCenter, guiscale, SpriteEffects.None, 0.0f);

       temppos.X += T_GUIB.Width*guiscale;
       spriteBatch.Draw(T_GUIBox, temppos, null, guicolor,
                        0.0f, GUIBoxCenter, guiscale, SpriteEffects.None, 0.0f);
       if (usedupgrades < upgrades)
       {
         // The spare upgrade count is shown as one digit, capped at 9.
         i = (upgrades - usedupgrades); if (i > 9) { i = 9; }
         spriteBatch.Draw(T_Numbers[i], temppos, null, guicolor,
                          0.0f, NumberCenter[i], guiscale/2.0f, SpriteEffects.None, 0.0f);
       }
       temppos.X += T_GUIBox.Width*guiscale*2.0f;
       spriteBatch.Draw(T_GUILB, temppos, null, guicolor,
                        0.0f, GUILBCenter, guiscale, SpriteEffects.None, 0.0f);

       temppos.X += T_GUILB.Width*guiscale;
       // Seven slots: the selected one keeps full color and gets an enlarged box while GUIDelay
       // exceeds 0.15; the others are halved.
       for (i = 0; i < 7; ++i)
       {
         Color slotcolor = guicolor;
         bool guibox = false;
         if (GUISelect != i) { slotcolor *= 0.5f; }
         else {
           if (GUIDelay > 0.15) {
             spriteBatch.Draw(T_GUIBox, temppos, null, guicolor,
                              0.0f, GUIBoxCenter, guiscale*1.2f, SpriteEffects.None, 0.0f);
           }
         }
         // Slots 0 to 5 show a plain box once their upgrade is maxed or active; slot 6 ends up
         // dimmed whenever fewer than two spare upgrades remain.
         switch (i) {
           case 0: if (gunupgrade == 2) { guibox = true; }; break;
           case 1: if (bombupgrade == 2) { guibox = true; }; break;
           case 2: if (speedupgrade == 2) { guibox = true; }; break;
           case 5: if (bigshot > 1) { guibox = true; }; break;
           case 4: if (shield == 1) { guibox = true; }; break;
           case 3: guibox = miniship; break;
           case 6: if (usedupgrades == upgrades) { slotcolor *= 2.0f; }
                   if (upgrades - usedupgrades < 2) { slotcolor *= 0.5f; } break;
         }
         spriteBatch.Draw(guibox ? T_GUIBox : T_GUI[i], temppos, null, slotcolor,
                          0.0f, guibox ? GUIBoxCenter : GUICenter[i], guiscale, SpriteEffects.None, 0.0f);
         // The cursor advances by the width of whichever texture was drawn.
         temppos.X += guibox ? T_GUIBox.Width*guiscale : T_GUI[i].Width*guiscale;
       }

       spriteBatch.Draw(T_GUIRB, temppos, null, guicolor,
                          0.0f, GUIRBCenter, guiscale, SpriteEffects.None, 0.0f);

       // Lives: a faded ship icon in the top left, then the count as one or two digits, with the
       // tens digit capped at 9.
       temppos.X = graphics.PreferredBackBufferWidth / 12;
       temppos.Y = graphics.PreferredBackBufferHeight / 12;
       spriteBatch.Draw(T_Ships[shipcolor], temppos, null, Color.White * 0.65f,
                        0.0f, ShipCenter, guiscale*1.2f, SpriteEffects.None, 0.0f);
       temppos.X += 75.0f*scale;
       if (ships > 9)
       {
         spriteBatch.Draw(T_Numbers[ships/10 > 9 ? 9 : ships/10], temppos, null, Color.White * 0.75f,
                          0.0f, NumberCenter[ships/10 > 9 ? 9 : ships/10], guiscale/2.0f, SpriteEffects.None, 0.0f);
         temppos.X += NumberCenter[ships/10 > 9 ? 9 : ships/10].X*guiscale;
       }
       spriteBatch.Draw(T_Numbers[ships%10], temppos, null, Color.White * 0.75f,
                        0.0f, NumberCenter[ships%10], guiscale/2.0f, SpriteEffects.None, 0.0f);
     }

     // After level 7 with no ship and gameoverdelay below 1.5, a half-white overlay, a word
     // spelled in letter textures and the high-score table are drawn.
     if (!pause) { if (level > 7 && player == Vector2.Zero && gameoverdelay < 1.5)
     {
       temppos = Vector2.Zero;
       spriteBatch.Draw(T_WhiteBack, Vector2.Zero, null, Color.White*0.5f,
                        0.0f, Vector2.Zero, 16.0f, SpriteEffects.None, 0.0f);

       temppos.X = graphics.PreferredBackBufferWidth/2;
       temppos.Y = graphics.PreferredBackBufferHeight/2 - 100;
       temppos.X -= (LetterCenter[18].X-15.0f)*3.0f;
       spriteBatch.Draw(T_Letters[18], temppos, null, Color.White,
                        0.0f, LetterCenter[18], 0.5f, SpriteEffects.None, 0.0f);
       // Each letter is moved right by half of (LetterCenter.X - 15) of itself and of its
       // neighbour.
       temppos.X += (LetterCenter[18].X-15.0f)/2.0f;
       temppos.X += (LetterCenter[20].X-15.0f)/2.0f;
       spriteBatch.Draw(T_Letters[20], temppos, null, Color.White,
                        0.0f, LetterCenter[20], 0.5f, SpriteEffects.None, 0.0f);
       temppos.X += (LetterCenter[20].X-15.0f)/2.0f;
       temppos.X += (LetterCenter[2].X-15.0f)/2.0f;
       spriteBatch.Draw(T_Letters[2], temppos, null, Color.White,
                        0.0f, LetterCenter[2], 0.5f, SpriteEffects.None, 0.0f);
       temppos.X += (LetterCenter[2].X-15.0f)/2.0f;
       temppos.X += (LetterCenter[2].X-15.0f)/2.0f;
       spriteBatch.Draw(T_Letters[2], temppos, null, Color.White,
                        0.0f, LetterCenter[2], 0.5f, SpriteEffects.None, 0.0f);
       temppos.X += (LetterCenter[2].X-15.0f)/2.0f;
       temppos.X += (LetterCenter[4].X-15.0f)/2.0f;
       spriteBatch.Draw(T_Letters[4], temppos, null, Color.White,
                        0.0f, LetterCenter[4], 0.5f, SpriteEffects.None, 0.0f);
       temppos.X += (LetterCenter[4].X-15.0f)/2.0f;
       temppos.X += (LetterCenter[18].X-15.0f)/2.0f;
       spriteBatch.Draw(T_Letters[18], temppos, null, Color.White,
                        0.0f, LetterCenter[18], 0.5f, SpriteEffects.None, 0.0f);
       temppos.X += (LetterCenter[18].X-15.0f)/2.0f;
       temppos.X += (LetterCenter[18].X-15.0f)/2.0f;
       spriteBatch.Draw(T_Letters[18], temppos, null, Color.White,
                        0.0f, LetterCenter[18], 0.5f, SpriteEffects.None, 0.0f);

       // Five high-score rows step 35 units down and left. A name is a run of character codes
       // ending at the first 0 or after 15 characters, drawn left to right.
       for (i = 0; i < 5; ++i)
       {
         temppos.X = graphics.PreferredBackBufferWidth/2 - 35*i;
         temppos.Y = graphics.PreferredBackBufferHeight/2 + 35*i;
         for (int j = 0; HighHandles[i,j] > 0 && j < 15; ++j)
         {
           temppos.X += (GetTexture((char)HighHandles[i,j]).Width-30.0f)/10.0f;
           spriteBatch.Draw(GetTexture((char)HighHandles[i,j]), temppos, null, Color.White,
                            0.0f, GetCenter((char)HighHandles[i,j]), 0.2f, SpriteEffects.None, 0.0f);
           temppos.X += (GetTexture((char)HighHandles[i,j]).Width-30.0f)/10.0f;
         }
         temppos.X = graphics.PreferredBackBufferWidth/2 - 50 - 35*i;
         temppos.Y = graphics.PreferredBackBufferHeight/2 + 35*i;
         // Scores are drawn right to left from 50 units left of the row start. The value is
         // multiplied by 10 first, so 123 is drawn as 1230, and a zero score draws no digits.
         int digits = HighScores[i]*10;
         while (digits > 0)
         {
           int digit = digits % 10;
           temppos.X -= (T_Numbers[digit].Width-30.0f)/10.0f;
           spriteBatch.Draw(T_Numbers[digit], temppos, null, Color.White,
                            0.0f, NumberCenter[digit], 0.2f, SpriteEffects.None, 0.0f);
           temppos.X -= (T_Numbers[digit].Width-30.0f)/10.0f;

           digits /= 10;
         }
       }
     } }

     // During levels 1 to 7, the same overlay and table follow a different word when no ship
     // exists and gameoverdelay is below 1.5.
     if (!pause) { if (level < 8 && level > 0 && player == Vector2.Zero && gameoverdelay < 1.5)
     {
       temppos = Vector2.Zero;
       spriteBatch.Draw(T_WhiteBack, Vector2.Zero, null, Color.White*0.5f,
                        0.0f, Vector2.Zero, 16.0f, SpriteEffects.None, 0.0f);

       temppos.X = graphics.PreferredBackBufferWidth/2;
       temppos.Y = graphics.PreferredBackBufferHeight/2 - 100;
       // The word starts further left, four widths of letter 18's offset, than the end screen's
       // three.
       temppos.X -= (LetterCenter[18].X-15.0f)*4.0f;
       spriteBatch.Draw(T_Letters[6], temppos, null, Color.White,
                        0.0f, LetterCenter[6], 0.5f, SpriteEffects.None, 0.0f);

       temppos.X += (LetterCenter[6].X-15.0f)/2.0f;
       temppos.X += (LetterCenter[0].X-15.0f)/2.0f;
       spriteBatch.Draw(T_Letters[0], temppos, null, Color.White,
                        0.0f, LetterCenter[0], 0.5f, SpriteEffects.None, 0.0f);

       temppos.X += (LetterCenter[0].X-15.0f)/2.0f;
       temppos.X += (LetterCenter[12].X-15.0f)/2.0f;
       spriteBatch.Draw(T_Letters[12], temppos, null, Color.White,
                        0.0f, LetterCenter[12], 0.5f, SpriteEffects.None, 0.0f);

       temppos.X += (LetterCenter[12].X-15.0f)/2.0f;
       temppos.X += (LetterCenter[4].X-15.0f)/2.0f;
       spriteBatch.Draw(T_Letters[4], temppos, null, Color.White,
                        0.0f, LetterCenter[4], 0.5f, SpriteEffects.None, 0.0f);

       temppos.X += (LetterCenter[4].X-15.0f)/2.0f;
       temppos.X += (LetterCenter[4].X-15.0f)/2.0f;
       temppos.X += (LetterCenter[4].X-15.0f)/2.0f;
       temppos.X += (LetterCenter[14].X-15.0f)/2.0f;
       spriteBatch.Draw(T_Letters[14], temppos, null, Color.White,
                        0.0f, LetterCenter[14], 0.5f, SpriteEffects.None, 0.0f);

       temppos.X += (LetterCenter[14].X-15.0f)/2.0f;
       temppos.X += (LetterCenter[21].X-15.0f)/2.0f;
       spriteBatch.Draw(T_Letters[21], temppos, null, Color.White,
                        0.0f, LetterCenter[21], 0.5f, SpriteEffects.None, 0.0f);

       temppos.X += (LetterCenter[21].X-15.0f)/2.0f;
       temppos.X += (LetterCenter[4].X-15.0f)/2.0f;
       spriteBatch.Draw(T_Letters[4], temppos, null, Color.White,
                        0.0f, LetterCenter[4], 0.5f, SpriteEffects.None, 0.0f);

       temppos.X += (LetterCenter[4].X-15.0f)/2.0f;
       temppos.X += (LetterCenter[17].X-15.0f)/2.0f;
       spriteBatch.Draw(T_Letters[17], temppos, null, Color.White,
                        0.0f, LetterCenter[17], 0.5f, SpriteEffects.None, 0.0f);

       for (i = 0; i < 5; ++i)
       {
         temppos.X = graphics.PreferredBackBufferWidth/2 - 35*i;
         temppos.Y = graphics.PreferredBackBufferHeight/2 + 35*i;
         for (int j = 0; HighHandles[i,j] > 0 && j < 15; ++j)
         {
           temppos.X += (GetTexture((char)HighHandles[i,j]).Width-30.0f)/10.0f;
           spriteBatch.Draw(GetTexture((char)HighHandles[i,j]), temppos, null, Color.White,
                            0.0f, GetCenter((char)HighHandles[i,j]), 0.2f, SpriteEffects.None, 0.0f);
           temppos.X += (GetTexture((char)HighHandles[i,j]).Width-30.0f)/10.0f;
         }
         temppos.X = graphics.PreferredBackBufferWidth/2 - 50 - 35*i;
         temppos.Y = graphics.PreferredBackBufferHeight/2 + 35*i;
         int digits = HighScores[i]*10;
         while (digits > 0)
         {
           int digit = digits % 10;
           temppos.X -= (T_Numbers[digit].Width-30.0f)/10.0f;
           spriteBatch.Draw(T_Numbers[digit], temppos, null, Color.White,
                            0.0f, NumberCenter[digit], 0.2f, SpriteEffects.None, 0.0f);
           temppos.X -= (T_Numbers[digit].Width-30.0f)/10.0f;

           digits /= 10;
         }
       }
     } }

     if (level > 0)
     {
       temppos = Vector2.Zero;
       // The score is drawn right to left from the top right corner, starting with a fixed 0, so a
       // score of 42 reads 420 and a score of 0 reads 0.
       int digits = score;
       temppos.X = graphics.PreferredBackBufferWidth*11 / 12;
       temppos.Y = graphics.PreferredBackBufferHeight/ 12;
       spriteBatch.Draw(T_Numbers[0], temppos, null, Color.White,
                        0.0f, NumberCenter[0], scale/4.0f, SpriteEffects.None, 0.0f);
       temppos.X -= T_Numbers[0].Width*scale/4.0f;
       while (digits > 0)
       {
         i = digits % 10;
         digits /= 10;
         spriteBatch.Draw(T_Numbers[i], temppos, null, Color.White,
                          0.0f, NumberCenter[i], scale/4.0f, SpriteEffects.None, 0.0f);
         temppos.X -= T_Numbers[i].Width*scale/4.0f;
       }
     }

     spriteBatch.End();

     // The laser sound timer drops by elapsed seconds every drawn frame and is held at zero.
     lasersoundcount -= gameTime.ElapsedGameTime.TotalSeconds;
     if (lasersoundcount < 0.0) { lasersoundcount = 0.0; }

     // base.Draw runs last, after the sprite batch has ended.
     base.Draw(gameTime);
    }
  }
}

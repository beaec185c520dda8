namespace MonstersInSpace
{

    /// <summary>
    /// Values follow declaration order from zero, so inserting or reordering a member shifts every
    /// later value and makes the range notes below wrong.
    /// </summary>
    public enum Behavior
    {
        //Neutral from 0 to 5
        notmove, move1, move2, move3, move4, move5,

        //Player is Positive 
        player,

        //Enemies from 7 to 20
        shoot1, shoot1c, shoot1tail1, shoot1tail2, shoot1tail3,shoot2,     //Shooting
        /// <summary>
        /// Up and down variants come in pairs for each of three wave kinds, 13 to 18.
        /// </summary>
        waveup,wavedown,waveup2,wavedown2,waveup3,wavedown3,               //waves
        trail1,trail2,                                                     //Full trailers

        //Special Enemies from 21 to 44
        star1l, star2l, star3l,                 //Stars from left side
        star1r, star2r, star3r,                 //Stars from right side
        /// <summary>
        /// Members with l and r suffixes are left and right side pairs that sit next to each other.
        /// </summary>
        base1l, base1r,                         //Guard post
        /// <summary>
        /// The gun and the bullet it makes get separate values, 29 and 30.
        /// </summary>
        gun, gunshot,                           //Stationary Gun and the bullet it makes
        base2l, base2r,                         //Guard Platoon
        base3l, base3r,                         //Anti-Air
        followy,                                //Follows or waves at the Player
        kamikaze,                               //Kamikaze! Super fast and hatsteheimgeheizt
        flicker,                                //Disappears and reappers randomly
        boss1,boss1midtarget,                   //1st boss
        boss1topwing,  boss1toptarget,
        boss1bottomwing,  boss1bottomtarget,
        /// <summary>
        /// The last member of the 21 to 44 group, so new special enemies added here push playerdone
        /// past 45.
        /// </summary>
        boss1laserwarn,                         
        
        //Special From 45 to 50
        playerdone,                             //Tells the player guy to be done.
        bosslaser, bossbubble,                  //Bosses
        scloud, bcloud,                         //Dirt Clouds
        fbase,                                 //Refueling station

        //2nd boss from 51 to 63
        boss2topwing, boss2bottomwing, boss2target,
        boss2tooth1, boss2tooth2, boss2tooth3, boss2tooth4, boss2tooth5, boss2tooth6, boss2tooth7, boss2tooth8,
        bossuplaser, bossdownlaser,

        //Bombs from 64 to 68
        bomb1, explosion1, bomb2, bomb3, explosion3,

        //Particle from 69 to 69
        particle3,

        //Upgrade for the 10 protein goal
        upgrade,

        //Menu on/off switchable
        menu,

        //Death (Special Thingy)
        death,

        //Levels 2 - 5 // Creatures in the Water
        miniboss2, bossrightlaser, tree, volcano, lava, plink2, plink3, phead, boss3top, boss3bottom, bossrneedle, bosslneedle,
        /// <summary>
        /// Members from here on have no range notes; their values still depend on everything
        /// declared above them.
        /// </summary>
        flyfish, seafoam, chasefish, chasehorse, chaselobster, coral1, coral2, coral3, coral4, bubble,
        bigfish, schoolfish, bigbase, biggun, boss4head, boss4head2, boss4headtarget, boss4tailtarget, boss4tail2, boss4tail3, boss4tail4, boss4hook,
        swimfish, underwatervolcano, fire, fire2, fire3, snake, snaketarget, flier, boss5target, boss5twing, boss5bwing, spin, edge1, edge2, edge3, edge4,
        wires1, wires2, wires3, wires4, boss6legs, boss6ring1, boss6ring2, boss6ring3, strobe, boss7tclaw, boss7bclaw, boss7link, boss7target, boss7body, killsign,
        splashscreen

    }
}

/*
 * Defines the order values for update groups. They are set once in the internal constructor and
 * are read-only afterwards. The values lie in bands: World sits at int.MinValue, player and enemy
 * kinds start at 10, Character is 100, blocks and triggers start at 1000 and Projectile is 2000.
 * Cameras, HUD, signs, lighting and sparks start at 10000. Within a band each value is the
 * previous one plus one, so inserting an entry shifts every later value in that chain.
 */
namespace Core.ConstantTypes
{
    public class UpdateOrder
    {
        /// <summary>
        /// Only code in this assembly can create an instance.
        /// </summary>
        internal UpdateOrder()
        {
            // int.MinValue puts World below every other value.
            World = int.MinValue;

            Player = 10;
            // The chain runs Player 10, EdgeScroll 11, Enemy 12, Jenny 13, Turnip 14, Ghost 15,
            // Picerate 16, PetalSlug 17, Cactus 18 and FlopFlop 19, all below Character at 100.
            EdgeScroll = Player + 1;

            Enemy = EdgeScroll + 1;
            Jenny = Enemy + 1;
            Turnip = Jenny + 1;
            Ghost = Turnip + 1;
            Picerate = Ghost + 1;
            PetalSlug = Picerate + 1;
            Cactus = PetalSlug + 1;
            FlopFlop = Cactus + 1;

            Character = 100;

            // Block is 1000 and Sign is 1007, with the entries between them in the order written.
            Block = 1000;
            TriggerGroup = Block + 1;
            Trigger = TriggerGroup + 1;
            Stair = Trigger + 1;
            TeleportTarget = Stair + 1;
            Bomb = TeleportTarget + 1;
            Chest = Bomb + 1;
            Sign = Chest + 1;

            Projectile = 2000;

            // Cameras run from 10000 to 10004, then HUDManager is 10005, DynamicObjects 10006 and
            // SignShower 10007.
            WorldCamera = 10000;
            LightCamera = WorldCamera + 1;
            PlayerCamera = LightCamera + 1;
            PostProcessCamera = PlayerCamera + 1;
            HUDCamera = PostProcessCamera + 1;

            HUDManager = HUDCamera + 1;
            DynamicObjects = HUDManager + 1;

            SignShower = DynamicObjects + 1;

            // The step of 10 leaves a gap, so LightSource is 10017, LightMap 10018 and Sparks
            // 10019.
            LightSource = SignShower + 10;
            LightMap = LightSource + 1;

            Sparks = LightMap + 1; 
        }

        public int World
        {
            get;
            private set;
        }

        /// <summary>
        /// The constructor never assigns this value, so it keeps the default 0, which falls between
        /// World and Player.
        /// </summary>
        public int CameraManager
        {
            get;
            private set;
        }

        public int HUDManager
        {
            get;
            private set;
        }

        public int DynamicObjects
        {
            get;
            private set;
        }

        public int SignShower
        {
            get;
            private set;
        }

        public int HUDCamera
        {
            get;
            private set;
        }

        public int PostProcessCamera
        {
            get;
            private set;
        }

        public int WorldCamera
        {
            get;
            private set;
        }

        public int PlayerCamera
        {
            get;
            private set;
        }

        public int LightCamera
        {
            get;
            private set;
        }

        public int Character
        {
            get;
            private set;
        }

        public int Player
        {
            get;
            private set;
        }

        public int EdgeScroll
        {
            get;
            private set;
        }

        public int Enemy
        {
            get;
            private set;
        }

        public int Jenny
        {
            get;
            private set;
        }

        public int Turnip
        {
            get;
            private set;
        }

        public int Ghost
        {
            get;
            private set;
        }

        public int Picerate
        {
            get;
            private set;
        }

        public int PetalSlug
        {
            get;
            private set;
        }

        public int Cactus
        {
            get;
            private set;
        }

        public int FlopFlop
        {
            get;
            private set;
        }

        public int Projectile
        {
            get;
            private set;
        }

        public int Block
        {
            get;
            private set;
        }

        public int Trigger
        {
            get;
            private set;
        }

        public int TriggerGroup
        {
            get;
            private set;
        }

        public int Stair
        {
            get;
            private set;
        }

        public int TeleportTarget
        {
            get;
            private set;
        }

        public int Bomb
        {
            get;
            private set;
        }

        public int Chest
        {
            get;
            private set;
        }

        public int Sign
        {
            get;
            private set;
        }

        public int LightSource
        {
            get;
            private set;
        }

        public int LightMap
        {
            get;
            private set;
        }

        public int Sparks
        {
            get;
            private set;
        }
    } 
}

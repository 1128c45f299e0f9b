using System;
using System.Diagnostics;
using System.Collections.Generic;
using UnityEngine;
using Debug = UnityEngine.Debug;
using Core;
using Core.ConstantTypes;

namespace Core
{
	/// <summary>
	/// Attached to a active game entity in the unity scene and updates
	/// every active object that is registered to this class by using
	/// their IUpdatable interface.
	/// </summary>
	public class UpdateManager : MonoBehaviour
	{
		/// <summary>
		/// The singleton instance that makes
		/// every method in this class static.
		/// </summary>
		private static UpdateManager instance;

		/// <summary>
		/// Items added before any UpdateManager has woken land here, and Awake replays them into
		/// the add buffer. The list is static so it outlives scene instances.
		/// </summary>
		private static List<Entry> globalBufferedItems = new List<Entry>();

        /// <summary>
        /// Orders by UpdateOrder alone, and is built once by SetupSorting and shared by all
        /// instances.
        /// </summary>
        private static Comparison<IUpdatable> sortComparer;

        /// <summary>
        /// This class holds the object and the layer on which the object will
        /// execute its Tick within the UpdateManager's Tick.
        /// </summary>
        internal class Entry : IUpdatable
        {  
			/// <summary>
			/// Fixed at creation, so an entry keeps this layer for pausing even if the item would
			/// prefer another.
			/// </summary>
			public UpdateLayer Layer;
            public IUpdatable Item;

            public Entry(UpdateLayer layer, IUpdatable item)
            {
				Layer = layer;
                Item = item;
            }

            public int UpdateOrder
			{
                get { return Item.UpdateOrder; }
			}

            public int StartOrder
            {
                get { return Item.StartOrder; }
            }

            public void Initialize()
            {
                Item.Initialize();
            }

            public void Cleanup()
            {
                Item.Cleanup();
            }

            public void Tick()
            {
                Item.Tick();
            }

            public void LateTick()
            {
                Item.LateTick();
            }

			/// <summary>
			/// Read once per pass, so a layer paused mid-frame skips the items after the pause call
			/// in that same pass.
			/// </summary>
			public bool IsLayerPaused
			{
				get { return UpdateManager.GetPause(Layer); }
			}
        }

        public delegate void PauseEventFunc(UpdateLayer layer, bool pause);

		/// <summary>
		/// New items live in this list until they are added to the update loop.
		/// </summary>
		private List<Entry>[] newItems;
        private int newItemIndex;

        /// <summary>
        /// Objects waiting to be removed live in this list.
        /// </summary>
		private List<Entry>[] oldItems;
        private int oldItemIndex;

        private bool[] pausedLayers;

        /// <summary>
        /// One stopwatch per pausable layer plus one for _NumLayers, the clock that no pause
        /// reaches.
        /// </summary>
        private static Stopwatch[] layerTimers;

		/// <summary>
		/// Gets the layer time frequency.
		/// </summary>
		/// <returns>The layer time frequency.</returns>
		public static long GetLayerTimeFrequency()
		{
			return Stopwatch.Frequency;
		}

		/// <summary>
		/// Builds all stopwatches on first use. Each starts running, except those whose layer is
		/// already paused, which stop at once. Only the first 10 slots are checked against
		/// pausedLayers, because that array holds only 10.
		/// </summary>
		private static Stopwatch GetLayerStopwatch(UpdateLayer layer)
		{
			if (layerTimers == null)
			{
				layerTimers = new Stopwatch[(int)UpdateLayer._NumLayers + 1];
				for (int i = 0; i < layerTimers.Length; i++)
				{
					layerTimers[i] = Stopwatch.StartNew();

					// Stop all Stopwatch's whose layers are paused!
					if (instance != null && i < (int)UpdateLayer._NumLayers && GetPause((UpdateLayer)i))
						layerTimers[i].Stop();
				}
			}
			// A layer value of 11 or more throws here, because the array holds 11.
			return layerTimers[(int)layer];
		}

		/// <summary>
		/// Dropping the array makes the next GetLayerStopwatch call rebuild every timer from zero.
		/// </summary>
		private static void ResetAllTimers()
		{
			layerTimers = null;
		}


		/// <summary>
		/// Returns the amount of time one layer has been running.
		/// </summary>
		/// <param name="layer">Layer.</param>
		public static long GetLayerTime(UpdateLayer layer)
		{
			// Counts in Stopwatch ticks, not seconds. Divide by GetLayerTimeFrequency to get
			// seconds; for example, 2*Frequency ticks is two seconds of unpaused running.
			return GetLayerStopwatch(layer).ElapsedTicks;
		}

		/// <summary>
		/// Returns if a particular layer is paused or not.
		/// </summary>
		/// <param name="layer">Layer.</param>
		public static bool GetPause(UpdateLayer layer)
		{
			// Throws if no instance exists yet, so calling before Awake fails.
			return instance.pausedLayers[(int)layer];
		}

		/// <summary>
		/// Sets if a layer should be paused or not.
		/// </summary>
		/// <param name="layer">Layer.</param>
		/// <param name="val">If set to <c>true</c> value.</param>
		public static void SetPause(UpdateLayer layer, bool val)
		{
			// The flag and the stopwatch must change together, or GetLayerTime would keep counting
			// while the layer is paused.
			instance.pausedLayers[(int)layer] = val;
			if (val)
				GetLayerStopwatch(layer).Stop();
			else
				GetLayerStopwatch(layer).Start();
		}

		/// <summary>
		/// A teleport event should and can only occur when the World is the only layer active since
		/// it will otherwise not behave correctly. This function makes the passed in UpdateLayer the
		/// only one that plays.
		/// </summary>
		/// <param name="layer">Layer.</param>
		public static void PauseAllExcept(UpdateLayer layer)
		{
			// Covers all 10 pausable layers, including the one about to be resumed, so that
			// layer's timer briefly stops and then starts again.
			for (int i = 0; i < (int)UpdateLayer._NumLayers; i++)
			{
				instance.pausedLayers[i] = true;
				GetLayerStopwatch((UpdateLayer)i).Stop();
			}

			instance.pausedLayers[(int)layer] = false;
			GetLayerStopwatch(layer).Start();
		}

        private List<Entry> CurrentAddList
        {
            get { return newItems[newItemIndex]; }
        }

        private List<Entry> CurrentRemoveList
        {
            get { return oldItems[oldItemIndex]; }
        }
        
        public static IUpdatable Coroutines
        {
            get { return instance.coroutines; }
            set { instance.coroutines = value; }
        }

        public static IUpdatable Collision
        {
            get { return instance.collision; }
            set { instance.collision = value; }
        }
        
        public static IUpdatable Input
        {
            get { return instance.input; }
            set { instance.input = value; }
        }

        /// <summary>
        /// Is set to true as soon as the singleton instance is created.
        /// This is useful to check from an OnDestroy method that is
        /// called when the game exits to avoid the error message sent by
        /// Unity ("X object was destroyed because the scene was changed").
        /// </summary>
        public static bool IsValid
        {
            get { return instance != null; }
        }

		///A compiled list of all the updatable objects.
		private List<Entry> items;
        private IUpdatable coroutines;
        private IUpdatable collision;
        private IUpdatable input;
        
        private float startTime;
        private float time;
        private float accumulation;
        
        ///<summary>
        /// Makes sure only one instance of this class exists.
        /// Then initializes all variables.
        ///</summary>

        private void Awake()
        {
            // The first instance wins. Any later one destroys its own GameObject and returns
            // before touching the shared lists.
            if (instance == null)
                instance = this;
            else
            {
                Destroy(this.gameObject);
                Debug.LogWarning("More than one UpdateManager in the scene.");
                return;
            }

			items = new List<Entry>();

			// There are two add buffers and two remove buffers. While one is being applied, calls
			// to Add or Remove made during Initialize or Cleanup go to the other, so the list
			// being walked never changes.
			newItems = new List<Entry>[2];
            newItems[0] = new List<Entry>();
			newItems[1] = new List<Entry>();
			newItemIndex = 0;

            oldItems = new List<Entry>[2];
            oldItems[0] = new List<Entry>();
			oldItems[1] = new List<Entry>();
			oldItemIndex = 0;

			pausedLayers = new bool[(int)UpdateLayer._NumLayers];
        
			SetupSorting();

            // Replays items buffered before this instance existed. Each goes through Add again, so
            // a duplicate throws here.
            foreach (Entry item in globalBufferedItems)
                Add(item.Item, item.Layer);

            globalBufferedItems.Clear();

        }

        private void Start()
        {
            startTime = Time.realtimeSinceStartup;
            accumulation = 0;
            time = startTime;
        }

        /// <summary>
        /// Resets all the timers when quiting the game.
        /// </summary>
        private void OnDestroy()
        {
            // A duplicate that destroyed itself in Awake leaves the live instance's timers alone.
            if (instance == this)
                ResetAllTimers();
        }

		// [[ Core Functions ]]

        private void SetupSorting()
        {
            // Guarded so the delegate is built only once, since it is static and shared.
            if (sortComparer == null)
            {
                sortComparer = delegate(IUpdatable x, IUpdatable y)
                {
                    return x.UpdateOrder.CompareTo(y.UpdateOrder);
                };
            }
        }

		/// <summary>
		/// Adds an object that should be part of the game loop.
		/// (IUpdatable item)
		/// @parameter item The IUpdatable object to add to the next frameloop. Should's be null.
		/// @parameter UpdateLayer The updatelayer the object should be on. The world layer is the default.
		/// </summary>
		public static void Add(IUpdatable item, UpdateLayer layer = UpdateLayer.World)
        {
            if (item == null)
                throw new ArgumentNullException("item", "item is null.");

			Entry entry = new Entry(layer, item);

            // Without an instance the entry waits in the static buffer and is only ticked after
            // the next Awake.
            if (instance == null)
            {
                globalBufferedItems.Add(entry);
				return;
            }
			
			// The pending list stays sorted by StartOrder, so items added in the same frame
			// initialize in StartOrder order.
			int index = instance.GetInsertIndex(entry, instance.CurrentAddList, 
                StartOrderComparer.Default);
            instance.CurrentAddList.Insert(index, entry);
        }

		/// <summary>
		/// Queues up an IUpdatable object to be removed at the end of the current (next) frameloop.
		/// (IUpdatable item)
		/// @parameter item The IUpdatable object to remove. Should's be null.
		/// @parameter UpdateLayer The updatelayer the object is on. The world layer is the default.
		/// </summary>
		public static void Remove(IUpdatable item, UpdateLayer layer = UpdateLayer.World)
        {
            if (item == null)
                throw new ArgumentNullException("item", "item is null.");

			// Finds the existing entry by item and layer. If the item was never added on that
			// layer, the result is null and there is nothing to remove.
			Entry entry = GetEntry(item, layer);
			if (entry == null)
				return;

            int index = instance.GetInsertIndex(entry, instance.CurrentRemoveList,
                           StartOrderComparer.Default);

            // A negative index never comes back here, because GetInsertIndex is called with
            // throwing on. A second Remove of the same entry in one frame throws instead of being
            // skipped.
            if (index >= 0)
                instance.CurrentRemoveList.Insert(index, entry);
        }

		private static Entry GetEntry(IUpdatable item, UpdateLayer layer = UpdateLayer.World)
		{
			for (int i = 0; i < 2; i++)
			{
				foreach (Entry test in instance.newItems[i])
				{
					if (test.Layer == layer && test.Item == item)
					{
						return test;
					}
				}
				foreach (Entry test in instance.oldItems[i])
				{
					if (test.Layer == layer && test.Item == item)
					{
						return test;
					}
				}

			}
			foreach (Entry test in instance.items)
			{
				if (test.Layer == layer && test.Item == item)
				{
					return test;
				}
			}

			return null;
		}

		private int GetInsertIndex(Entry entry, List<Entry> targetList, 
                                   IComparer<Entry> comparer, bool throwException = true)
		{
			// BinarySearch only finds an exact match when the comparer returns 0.
			// StartOrderComparer does that only for the same reference, so this finds the very
			// same entry.
			int index = targetList.BinarySearch(entry, comparer);
		
			// A negative result is the bitwise complement of the insert position.
			if (index < 0)
			{
                // Moves past neighbours that the comparer ranks equal, so a new item goes after
                // existing equals. For example, with orders [1,2,2,3], inserting a 2 lands at
                // index 3.
                index = ~index;
                while (index < targetList.Count && 
                      comparer.Compare(entry, targetList[index]) > 0)
                {
                    index++;
                }
            }
			else
			{
                if (throwException)
                    AlreadyExistsException(entry);
                else
                    return -1;
			}

			return index;
		}

        private void AlreadyExistsException(Entry item)
        {            
            throw new ArgumentException(string.Format(
                "The object {0} have already been added.", item.Item));
        }
        
        ///<summary>
        /// This method acts as the game loop. All IUpdatable objects are updated in here.
        ///</summary>
        private void Update()
        {
            if (instance == null)
            {
                Debug.LogError("No UpdateManager instance!", this);
                return;
            }
            
            // Calculate deltaTime manually
            time = Time.realtimeSinceStartup;
            // This is real time since the last frame, and it is still counted while timeScale is
            // zero, such as when the game is paused.
            float deltaTime = time - startTime;
            accumulation += deltaTime;
            startTime = time;

			// When the game is not frozen, Unity's scaled deltaTime replaces the real-time value.
			if (Time.timeScale > 0)
				deltaTime = Time.deltaTime;
            
            // Never below one sixtieth of a second. For example, at 120 fps (about 0.0083 s per
            // frame), Elapsed is still about 0.0167.
            Constants.Elapsed = Mathf.Max(1f / 60f, deltaTime);
            accumulation = 0;
            
			// New items join and Initialize before anything ticks, so they get their first Tick in
			// this same frame.
			AddBufferedObjects();

			//Checks if input is valid, then updates the Input.
			if (Input == null) {
                Debug.LogWarning("UpdateManager.Input == null", this);
			}
			else {
				// Input ticks before every item, so items read this frame's input. It ignores
				// layer pauses.
				Input.Tick ();
            }

			//Checks if the items-list is valid, then goes through all the entries in the list.
            if (items == null)
            {
                Debug.LogError("UpdateManager.items == null", this);
                return;
            }
			
			foreach (Entry entry in items)
			{
				if (!entry.IsLayerPaused)
                {
                    // One failing item is logged and does not stop the rest of the loop.
                    try
                    {
                        entry.Item.Tick();
                    }
                    catch (Exception ex)
                    {
                        Core.Utility.Error.PrintExceptionMessageWithStackTrace(ex, null);
                    }
                }
			}
			
            if (Collision == null)
            {
                Debug.LogError("UpdateManager.Collision == null", this);
                // Returning here skips Coroutines, all LateTicks and removal, so queued removals
                // wait until Collision is set.
                return;
            }

			// Collision runs after every item has moved this frame and before the LateTicks.
			Collision.Tick();

            if (Coroutines == null)
            {
                Debug.LogError("UpdateManager.Coroutines == null", this);
                return;
            }
            
            Coroutines.Tick();
			
			foreach (Entry entry in items)
			{
				if (!entry.IsLayerPaused)
				{
					try
					{
						entry.Item.LateTick();
					}
					catch (Exception ex)
					{
						Core.Utility.Error.PrintExceptionMessageWithStackTrace(ex, null);
					}
				}
			}

            Collision.LateTick();
            Coroutines.LateTick();

            // Removal comes last, so an item removed during this frame still got its Tick and
            // LateTick.
            RemoveOldObjects();
        }

        private void RemoveOldObjects()
        {
            // Loops because a Cleanup may queue more removals. Those go to the other list after
            // the swap and are handled in the next pass of this loop, within the same frame.
            while (CurrentRemoveList.Count > 0)
            {
				var removeList = CurrentRemoveList;
				
				// Swap remove list
				oldItemIndex = oldItemIndex == 0 ? 1 : 0;
				
				// Goes backwards through the remove list, so the items with the highest StartOrder
				// clean up first.
				for (int i = removeList.Count - 1; i >= 0; i--)
				{
					Entry entry = removeList[i];
                    
                    try
                    {
						entry.Item.Cleanup();
                    }
                    catch (Exception ex)
                    {
                        Core.Utility.Error.PrintExceptionMessageWithStackTrace(ex, null);
                    }
                    
					// Removes the entry by reference. GetEntry hands back the stored Entry, so
					// this matches only when the item was found among the live items.
					items.Remove(entry);
				}   

				removeList.Clear();
            }
        }
        
        private void AddBufferedObjects()
        {
            // Initialize may Add more items. This loop applies them too, in the same frame, until
            // no adds are pending.
            while (CurrentAddList.Count > 0)
                ApplyBuffer();
        }

        /// <summary>
        /// Updates the required variables during the nex frameloop for when and
        /// where in Update the current queued objects should execute their logic.
        /// If multiple objects should execute at the same time they are sorted
        /// by their starting index.
        ///</summary>
        private void ApplyBuffer()
        {
            // Grows the list once up front rather than on each insert.
            if (items.Capacity < items.Count + CurrentAddList.Count)
                items.Capacity = items.Count + CurrentAddList.Count;
            
            int i = 0;

            while (i < CurrentAddList.Count)
            {
				Entry entry = CurrentAddList[i];

				// The position is found once per run of equal UpdateOrder, and the whole run is
				// inserted there one after another, keeping its StartOrder order.
				int index = GetInsertIndex(entry, items, 
                            UpdateOrderComparer.Default);
                
                while (i < CurrentAddList.Count && CurrentAddList[i].UpdateOrder == 
                       entry.UpdateOrder)
                {
                    items.Insert(index, CurrentAddList[i]);
                    i++;
                    index++;
                }
            }
            
            var addList = CurrentAddList;
            // The swap comes before Initialize, so Adds made inside Initialize go to the other
            // buffer and are picked up by the AddBufferedObjects loop.
            newItemIndex = newItemIndex == 0 ? 1 : 0;
			
			foreach (Entry item in addList)
			{
				try
				{
					item.Initialize();
				}
				catch (Exception ex)
				{
					Core.Utility.Error.PrintExceptionMessageWithStackTrace(ex, null);
				}
			}

			addList.Clear();
        }
        
    }

    /// <summary>
    /// Never returns 0 for two different entries. Equal StartOrders compare as greater, so
    /// GetInsertIndex places a new equal entry after the existing ones and treats only the same
    /// reference as already added.
    /// </summary>
    internal class StartOrderComparer : IComparer<UpdateManager.Entry>
    {
        public static readonly StartOrderComparer Default = 
        new StartOrderComparer();
                                                                    
        public int Compare(UpdateManager.Entry x, UpdateManager.Entry y)
        {
            // This is a reference check. Only the very same Entry object counts as equal.
            if (x == y)
                return 0;
                                                                              
			//Returns the entry that needs to run first.
            if (x.StartOrder < y.StartOrder)
                return -1;

			return 1;
        }
    }

    /// <summary>
    /// Of the same shape as StartOrderComparer, by UpdateOrder: never 0 for two different entries,
    /// so BinarySearch finds only the very same entry.
    /// </summary>
    internal class UpdateOrderComparer : IComparer<UpdateManager.Entry>
    {
        public static readonly UpdateOrderComparer Default = 
        new UpdateOrderComparer();

        public int Compare(UpdateManager.Entry x, UpdateManager.Entry y)
        {
            if (x == y)
                return 0;

            // Compared, not subtracted: World is int.MinValue.
            if (x.UpdateOrder < y.UpdateOrder)
                return -1;

            return 1;
        }
    }
}

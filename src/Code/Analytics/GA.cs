/*
 * Sends game events to an analytics component and holds back any event raised before that
 * component is ready. Init creates the "GA" prefab, applies the GaBuilder settings to its
 * Analytics component and starts it. Every public Track method funnels into the private
 * four-argument Track. Until the component raises InitEvent, each event is stored as a TrackAction
 * in queuedActions. The init handler sets initCompleted first and then replays the stored events,
 * so they go to Analytics.gua.sendEventHit in the order they were raised. Gold amounts are scaled
 * to thousands before sending; gem amounts are sent as given.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GA
{
    /// <summary>
    /// Event category strings sent as the first field of each hit; TestCategory is used only by
    /// TrackTest.
    /// </summary>
    public class Category
    {
        public const string TestCategory = "TestCategory";
        public const string GoldMetric = "GoldMetric";
        public const string GemMetric = "GemMetric";
        public const string GoldExpenseOnFeature = "GoldExpenseOnFeature";
        public const string GemExpenseOnFeature = "GemExpenseOnFeature";
        public const string Upgrade = "Upgrade";
        public const string Combine = "Combine";
        
    }

    /// <summary>
    /// Action strings; Feature is a format pattern, so string.Format with feature name "Shop" gives
    /// "Feature_Shop".
    /// </summary>
    public class Action
    {
        public const string TestAction = "TestAction";
        public const string Income = "Income";
        public const string Expense = "Expense";
        public const string Feature = "Feature_{0}";
        public const string Use = "Use";
    }

    /// <summary>
    /// Level is filled with the player's level, so level 12 gives the label "Level_12".
    /// </summary>
    public class Label
    {
        public const string TestLabel = "TestLabel";
        public const string Level = "Level_{0}";
    }

    /// <summary>
    /// One deferred event, captured by SetParams and replayed by act through the owning GA's Track.
    /// Only ProcessQueuedActions calls act, and it runs after initCompleted is set, so the replay
    /// sends the hit rather than queueing it again.
    /// </summary>
    private class TrackAction : IQueuedAction
    {
        private GA ga;
        private string category;
        private string action;
        private string label;
        private int value;

        public TrackAction(GA ga)
        {
            this.ga = ga;
        }

        public void act()
        {
            ga.Track(category, action, label, value);
        }

        public void SetParams(string category, string action, string label, int value)
        {
            this.category = category;
            this.action = action;
            this.label = label;
            this.value = value;
        }
    }

    private interface IQueuedAction
    {
        void act();
    }

    /// <summary>
    /// Stays false until the Analytics component raises InitEvent; Track and SetUserId check it to
    /// decide between queueing, sending or refusing.
    /// </summary>
    private bool initCompleted = false;

    /// <summary>
    /// Events raised before initialisation, kept in arrival order.
    /// </summary>
    private List<IQueuedAction> queuedActions = new List<IQueuedAction>();

    public GA() {}

    /// <summary>
    /// Settings from the builder are copied onto the component before analytics.Init() runs, so
    /// initialisation sees them.
    /// </summary>
    public void Init(GaBuilder builder)
    {
        GameObject go = GameObject.Instantiate(Resources.Load<GameObject>("GA")) as GameObject;
        Analytics analytics = go.GetComponent<Analytics>();
        builder.Build(analytics);
        // The handler is attached before Init is called, so an InitEvent raised during Init itself
        // still reaches it.
        analytics.InitEvent += () =>
        {
            // The flag must be set before the replay; otherwise every replayed Track would see the
            // old state and add itself to the list again.
            initCompleted = true;
            ProcessQueuedActions();
        };
        analytics.Init();
    }

    public void SetUserId(string userId)
    {
        // A user id set before initialisation is logged as an error and dropped; unlike events, it
        // is not queued for later.
        if (!initCompleted)
        {
            DLog.LogError(("Analytics is not init"));
            return;
        }
        Analytics.gua.setUserID(userId);
        
    }

    public void TrackGoldMetricIncome(int currentUserLevel, int goldAmount)
    {
        // Gold is sent in thousands, rounded up: 2500 gold becomes 3.
        int value = ConvertToValue(goldAmount);
        Track(Category.GoldMetric, Action.Income, string.Format(Label.Level, currentUserLevel), value);
    }

    public void TrackGoldMetricExpense(int currentUserLevel, int goldAmount)
    {
        int value = ConvertToValue(goldAmount);
        Track(Category.GoldMetric, Action.Expense, string.Format(Label.Level, currentUserLevel), value);
    }

    public void TrackGemMetricIncome(int currentUserLevel, int gemAmount)
    {
        // Gem amounts are sent without scaling.
        Track(Category.GemMetric, Action.Income, string.Format(Label.Level, currentUserLevel), gemAmount);
    }

    public void TrackGemMetricExpense(int currentUserLevel, int gemAmount)
    {
        Track(Category.GemMetric, Action.Expense, string.Format(Label.Level, currentUserLevel), gemAmount);
    }

    public void TrackGoldExpenseOnFeature(string featureName, int currentUserLevel, int goldAmount)
    {
        int value = ConvertToValue(goldAmount);
        // Both the action and the label are built from format patterns, e.g. feature "Forge" at
        // level 5 gives "Feature_Forge" and "Level_5".
        Track(Category.GoldExpenseOnFeature, string.Format(Action.Feature, featureName), string.Format(Label.Level, currentUserLevel), value);
    }

    public void TrackGemExpenseOnFeature(string featureName, int currentUserLevel, int gemAmount)
    {
        Track(Category.GemExpenseOnFeature, string.Format(Action.Feature, featureName), string.Format(Label.Level, currentUserLevel), gemAmount);
    }

    public void TrackUpgrade(int currentUserLevel)
    {
        Track(Category.Upgrade, Action.Use, string.Format(Label.Level, currentUserLevel));
    }

    public void TrackCombine(int currentUserLevel)
    {
        Track(Category.Combine, Action.Use, string.Format(Label.Level, currentUserLevel));
    }

    public void TrackTest()
    {
        Track(Category.TestCategory, Action.TestAction, Label.TestLabel);
    }

    /// <summary>
    /// Events without an amount, such as upgrades and combines, are counted with a value of 1.
    /// </summary>
    private void Track(string category, string action, string label)
    {
        Track(category, action, label, 1);
    }

    private void Track(string category, string action, string label, int value)
    {
        // Before initialisation the four values are captured in a TrackAction rather than sent.
        if (!initCompleted)
        {
            DLog.LogWarning("Track when GUA init is not completed, queue this track");
            TrackAction trackAction = new TrackAction(this);
            trackAction.SetParams(category, action, label, value);
            queuedActions.Add(trackAction);
        }
        else
        {
            // After initialisation the hit is written to the metrics log and then sent at once.
            GameLog.LogMetrics(category + "   " + action + "   " + label + "    " + value);
            Analytics.gua.sendEventHit(category, action, label, value);
        }
    }

    private int ConvertToValue(int amount)
    {
        // Dividing by the double 1000d avoids integer truncation, and Ceiling rounds up: 1500
        // gives 2, 1000 gives 1, 1 gives 1, 0 gives 0. For negative input it rounds toward zero:
        // -1500 gives -1.
        return (int) Math.Ceiling((amount / 1000d));
    }

    /// <summary>
    /// Called from the InitEvent handler; it runs every stored action in the order it was queued.
    /// </summary>
    private void ProcessQueuedActions()
    {
        DLog.Log("ProcessQueuedActions(), size: " + queuedActions.Count);
        foreach (var track in queuedActions)
        {
            track.act();
        }
    }
}

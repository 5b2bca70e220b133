/*
 * Extends the WPF Expander so that a change of IsExpanded plays a storyboard instead of switching
 * at once, and reports the phase of that change through AnimationExpanderState. OnApplyTemplate
 * looks up the template's root panel, content presenter and toggle button, and seeds the root
 * panel's Tag with 1.0 or 0.0. Loaded then subscribes to IsExpanded changes and snaps the panel to
 * the current state. Each change calls RunStoryboard, which builds and caches one storyboard per
 * StoryboardType that animates that Tag, and sets the state to EXPANDING or COLLAPSING. On
 * completion the state becomes FULLY_EXPANDED or FULLY_COLLAPSED, and a collapsed panel is
 * disabled. Unloaded discards the cached storyboards and the subscription, so the next load
 * rebuilds them.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.ComponentModel;
using Dranetia.Phoenix.Common.Logging;

namespace Dranetia.Phoenix.Common.Components
{
    /// <summary>
    /// Provides an Expander control (a collapsable header of arbitrary controls/content), which animates when toggling
    /// the Expanded/Collapsed state.
    /// </summary>
    [TemplatePart(Name = "PART_RootPanel", Type = typeof(FrameworkElement))]
    [TemplatePart(Name = "PART_Content", Type = typeof(ContentPresenter))]
    public class AnimationExpander : Expander
    {
        #region fields/properties

        private const double DEFAULT_COLLAPSE_LINE_BORDER_WIDTH = 4.0;
        private const double DEFAULT_COLLAPSE_BUTTON_WIDTH = 10.0;
        /// <summary>
        /// Selects one of the four cached storyboards; the IMMEDIATELY kinds are built with a zero
        /// duration and are always completed synchronously inside RunStoryboard.
        /// </summary>
        private enum StoryboardType { EXPAND = 0, COLLAPSE, COLLAPSE_IMMEDIATELY, EXPAND_IMMEDIATELY };

        /// <summary>
        /// Phase published through AnimationExpanderState: the two FULLY_ values hold between runs,
        /// while EXPANDING and COLLAPSING last from the start of an animated run until its
        /// completion.
        /// </summary>
        public enum AnimationExpanderStateType { FULLY_EXPANDED = 0, FULLY_COLLAPSED, EXPANDING, COLLAPSING }

        /// <summary>
        /// Length of the expand and collapse animations. A TimeSpan of zero or less makes
        /// RunStoryboard finish the change synchronously, while a Duration without a TimeSpan stays
        /// asynchronous. The length is captured when each storyboard is first built, but the zero
        /// check runs on every call.
        /// </summary>
        public static readonly DependencyProperty AnimationDurationProperty =
            DependencyProperty.Register("AnimationDuration", typeof(Duration), typeof(AnimationExpander));

        /// <summary>
        /// Written only by UpdateAnimationExpanderState; this class never reads it back, so setting
        /// it from outside does not move the expander.
        /// </summary>
        public static readonly DependencyProperty AnimationExpanderStateProperty =
            DependencyProperty.Register("AnimationExpanderState", typeof(AnimationExpanderStateType), typeof(AnimationExpander));

        public Duration AnimationDuration
        {
            get { return (Duration)GetValue(AnimationDurationProperty); }
            set { SetValue(AnimationDurationProperty, value); }
        }

        public AnimationExpanderStateType AnimationExpanderState
        {
            get { return (AnimationExpanderStateType)GetValue(AnimationExpanderStateProperty); }
            set { SetValue(AnimationExpanderStateProperty, value); }
        }

        /// <summary>
        /// None of the six image properties is read by this class; each only stores an ImageSource,
        /// null by default.
        /// </summary>
        public static readonly DependencyProperty CollapsedNormalImageProperty =
            DependencyProperty.Register("CollapsedNormalImage",
                                        typeof(ImageSource),
                                        typeof(AnimationExpander),
                                        new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty CollapsedHoverImageProperty =
            DependencyProperty.Register("CollapsedHoverImage",
                                        typeof(ImageSource),
                                        typeof(AnimationExpander),
                                        new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty CollapsedPressedImageProperty =
            DependencyProperty.Register("CollapsedPressedImage",
                                        typeof(ImageSource),
                                        typeof(AnimationExpander),
                                        new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty ExpandedNormalImageProperty =
            DependencyProperty.Register("ExpandedNormalImage",
                                        typeof(ImageSource),
                                        typeof(AnimationExpander),
                                        new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty ExpandedHoverImageProperty =
            DependencyProperty.Register("ExpandedHoverImage",
                                        typeof(ImageSource),
                                        typeof(AnimationExpander),
                                        new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty ExpandedPressedImageProperty =
            DependencyProperty.Register("ExpandedPressedImage",
                                        typeof(ImageSource),
                                        typeof(AnimationExpander),
                                        new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty CollapseButtonHeightProperty =
            DependencyProperty.Register("CollapseButtonHeight",
                                        typeof(double),
                                        typeof(AnimationExpander),
                                        new FrameworkPropertyMetadata(null));

        /// <summary>
        /// Defaults to DEFAULT_COLLAPSE_BUTTON_WIDTH (10.0), like CollapseButtonImageWidth below.
        /// </summary>
        public static readonly DependencyProperty CollapseButtonWidthProperty =
            DependencyProperty.Register("CollapseButtonWidth",
                                        typeof(double),
                                        typeof(AnimationExpander),
                                        new FrameworkPropertyMetadata(DEFAULT_COLLAPSE_BUTTON_WIDTH));

        public static readonly DependencyProperty CollapseButtonImageHeightProperty =
            DependencyProperty.Register("CollapseButtonImageHeight",
                                        typeof(double),
                                        typeof(AnimationExpander),
                                        new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty CollapseButtonImageWidthProperty =
           DependencyProperty.Register("CollapseButtonImageWidth",
                                       typeof(double),
                                       typeof(AnimationExpander),
                                       new FrameworkPropertyMetadata(DEFAULT_COLLAPSE_BUTTON_WIDTH));

        /// <summary>
        /// Defaults to DEFAULT_COLLAPSE_LINE_BORDER_WIDTH, 4.0.
        /// </summary>
        public static readonly DependencyProperty CollapseLineBorderWidthProperty =
           DependencyProperty.Register("CollapseLineBorderWidth",
                                       typeof(double),
                                       typeof(AnimationExpander),
                                       new FrameworkPropertyMetadata(DEFAULT_COLLAPSE_LINE_BORDER_WIDTH));

        public static readonly DependencyProperty ExpandedMarginProperty =
           DependencyProperty.Register("ExpandedMargin",
                                       typeof(Thickness),
                                       typeof(AnimationExpander),
                                       new FrameworkPropertyMetadata(new Thickness()));

        public static readonly DependencyProperty ExpandedButtonBorderThicknessProperty =
          DependencyProperty.Register("ExpandedButtonBorderThickness",
                                       typeof(Thickness),
                                       typeof(AnimationExpander),
                                       new FrameworkPropertyMetadata(new Thickness()));

        /// <summary>
        /// Defaults to 1 on every side, unlike ExpandedButtonBorderThickness, which defaults to
        /// zero.
        /// </summary>
        public static readonly DependencyProperty CollapsedButtonBorderThicknessProperty =
         DependencyProperty.Register("CollapsedButtonBorderThickness",
                                      typeof(Thickness),
                                      typeof(AnimationExpander),
                                      new FrameworkPropertyMetadata(new Thickness(1)));

        public static readonly DependencyProperty ToggleButtonMarginProperty =
         DependencyProperty.Register("ToggleButtonMargin",
                                      typeof(Thickness),
                                      typeof(AnimationExpander),
                                      new FrameworkPropertyMetadata(new Thickness()));

        /// <summary>
        /// Defaults to Visibility.Collapsed; nothing in this class updates it.
        /// </summary>
        public static readonly DependencyProperty ContentComputedVerticalScrollBarVisibilityProperty =
          DependencyProperty.Register("ContentComputedVerticalScrollBarVisibility",
                                       typeof(Visibility),
                                       typeof(AnimationExpander),
                                       new FrameworkPropertyMetadata(Visibility.Collapsed));

        public static readonly DependencyProperty WideToggleButtonMarginProperty =
         DependencyProperty.Register("WideToggleButtonMargin",
                                      typeof(Thickness),
                                      typeof(AnimationExpander),
                                      new FrameworkPropertyMetadata(new Thickness()));

        public ImageSource CollapsedNormalImage
        {
            get { return (ImageSource)GetValue(CollapsedNormalImageProperty); }
            set { SetValue(CollapsedNormalImageProperty, value); }
        }

        public ImageSource CollapsedHoverImage
        {
            get { return (ImageSource)GetValue(CollapsedHoverImageProperty); }
            set { SetValue(CollapsedHoverImageProperty, value); }
        }

        public ImageSource CollapsedPressedImage
        {
            get { return (ImageSource)GetValue(CollapsedPressedImageProperty); }
            set { SetValue(CollapsedPressedImageProperty, value); }
        }

        public ImageSource ExpandedNormalImage
        {
            get { return (ImageSource)GetValue(ExpandedNormalImageProperty); }
            set { SetValue(ExpandedNormalImageProperty, value); }
        }

        public ImageSource ExpandedHoverImage
        {
            get { return (ImageSource)GetValue(ExpandedHoverImageProperty); }
            set { SetValue(ExpandedHoverImageProperty, value); }
        }

        public ImageSource ExpandedPressedImage
        {
            get { return (ImageSource)GetValue(ExpandedPressedImageProperty); }
            set { SetValue(ExpandedPressedImageProperty, value); }
        }

        public double CollapseButtonHeight
        {
            get { return (double)GetValue(CollapseButtonHeightProperty); }
            set { SetValue(CollapseButtonHeightProperty, value); }
        }

        public double CollapseButtonWidth
         {
            get { return (double)GetValue(CollapseButtonWidthProperty); }
            set { SetValue(CollapseButtonWidthProperty, value); }
        }

        public double CollapseButtonImageHeight
        {
            get { return (double)GetValue(CollapseButtonImageHeightProperty); }
            set { SetValue(CollapseButtonImageHeightProperty, value); }
        }

        public double CollapseButtonImageWidth
        {
            get { return (double)GetValue(CollapseButtonImageWidthProperty); }
            set { SetValue(CollapseButtonImageWidthProperty, value); }
        }

        public double CollapseLineBorderWidth
        {
            get { return (double)GetValue(CollapseLineBorderWidthProperty); }
            set { SetValue(CollapseLineBorderWidthProperty, value); }
        }

        public Thickness ExpandedMargin
        {
            get { return (Thickness)GetValue(ExpandedMarginProperty); }
            set { SetValue(ExpandedMarginProperty, value); }
        }

        public Thickness ExpandedButtonBorderThickness
        {
            get { return (Thickness)GetValue(ExpandedButtonBorderThicknessProperty); }
            set { SetValue(ExpandedButtonBorderThicknessProperty, value); }
        }

        public Thickness CollapsedButtonBorderThickness
        {
            get { return (Thickness)GetValue(CollapsedButtonBorderThicknessProperty); }
            set { SetValue(CollapsedButtonBorderThicknessProperty, value); }
        }

        public Thickness ToggleButtonMargin
        {
            get { return (Thickness)GetValue(ToggleButtonMarginProperty); }
            set { SetValue(ToggleButtonMarginProperty, value); }
        }

        public Visibility ContentComputedVerticalScrollBarVisibility
        {
            get { return (Visibility)GetValue(ContentComputedVerticalScrollBarVisibilityProperty); }
            set { SetValue(ContentComputedVerticalScrollBarVisibilityProperty, value); }
        }

        public Thickness WideToggleButtonMargin
        {
            get { return (Thickness)GetValue(WideToggleButtonMarginProperty); }
            set { SetValue(WideToggleButtonMarginProperty, value); }
        }
        #endregion fields/properties

        #region --- constructors ---
        /// <summary>
        /// Hooks Loaded and Unloaded and sets AnimationExpanderState from the initial IsExpanded.
        /// No storyboard can run here, because RunStoryboard returns until the control is loaded
        /// and has a root panel.
        /// </summary>
        public AnimationExpander()
        {
            Loaded += AnimationExpander_Loaded;
            Unloaded += AnimationExpander_Unloaded;

            UpdateAnimationExpanderState(null, false, false);
        }

        /// <summary>
        /// Runs on every load. It first re-derives the state, since IsExpanded may have changed
        /// while the control was unloaded. It then subscribes to IsExpanded through a
        /// DependencyPropertyDescriptor; the matching RemoveValueChanged in Unloaded keeps one
        /// subscription per load.
        /// </summary>
        private void AnimationExpander_Loaded(object sender, RoutedEventArgs e)
        {
            UpdateAnimationExpanderState(null, false, false);

            var dpd = DependencyPropertyDescriptor.FromProperty(IsExpandedProperty, typeof(Expander));
            dpd.AddValueChanged(this, IsExpandedPropertyChanged);

            // Snaps the panel to the current state with a zero-length storyboard and skips the
            // EXPANDING/COLLAPSING step; for a collapsed expander this also disables the root
            // panel.
            if (_rootPanel != null)
                RunStoryboard(IsExpanded ? StoryboardType.EXPAND_IMMEDIATELY : StoryboardType.COLLAPSE_IMMEDIATELY, false);
        }

        #endregion --- constructors ---

        #region fields

        /// <summary>
        /// Template part whose Tag is animated and whose IsEnabled follows the collapsed state; it
        /// is null when the template has no PART_RootPanel, and RunStoryboard then does nothing.
        /// </summary>
        private FrameworkElement _rootPanel;
        /// <summary>
        /// Each storyboard is cached per type, built on first use and released by Unloaded.
        /// </summary>
        private Storyboard _expandStoryboard;
        private Storyboard _collapseStoryboard;
        private Storyboard _collapseImmediatelyStoryboard;
        private Storyboard _expandImmediatelyStoryboard;
        /// <summary>
        /// The storyboard whose completion is awaited. Storyboard_Completed ignores completions
        /// from any other storyboard. The field is nulled after a synchronous finish, so the later
        /// Completed event of that zero-length run is not handled a second time.
        /// </summary>
        private Storyboard _lastRunStoryboard;

        /// <summary>
        /// Looked up from the template but not used anywhere else in this class.
        /// </summary>
        private ContentPresenter _contentPresenter;
        /// <summary>
        /// Each click flips IsExpanded, and the change reaches RunStoryboard through the property
        /// subscription made in Loaded.
        /// </summary>
        private Button _toggleButton;
        #endregion fields

        #region --- methods ---
        /// <summary>
        /// Plays the storyboard for storyboardType on the root panel and, when the run is
        /// synchronous, completes it at once. Example: an AnimationDuration of 0:0:0 gives
        /// HasTimeSpan true and TotalSeconds 0, so the state goes from EXPANDING to FULLY_EXPANDED
        /// inside this call. With 0:0:0.3 it goes to EXPANDING here and to FULLY_EXPANDED when
        /// Completed fires.
        /// </summary>
        private void RunStoryboard(StoryboardType storyboardType, bool updateAnimationExpanderState = true)
        {
            // Without a loaded control and a root panel there is nothing to animate, and the cases
            // below use _rootPanel.
            if (!IsLoaded || _rootPanel == null)
                return;

            Storyboard storyboard = null;
            var shouldRunSynchronous = false;

            // Run synchronously when AnimationDuration is 0 seconds:
            var AnimationDuration = this.AnimationDuration;
            // Duration.Automatic and Duration.Forever carry no TimeSpan, so they keep the
            // asynchronous path.
            if (AnimationDuration.HasTimeSpan)
                shouldRunSynchronous = AnimationDuration.TimeSpan.TotalSeconds <= 0.0;

            switch (storyboardType)
            {
                case StoryboardType.EXPAND:
                    if (_expandStoryboard == null)
                        _expandStoryboard = CreateExpandStoryboard(AnimationDuration);
                    storyboard = _expandStoryboard;
                    // Expanding re-enables the content before the animation starts, so it is
                    // usable while it opens; disabling happens only at the end of a collapse.
                    _rootPanel.IsEnabled = true;
                    break;

                case StoryboardType.COLLAPSE:
                    if (_collapseStoryboard == null)
                        _collapseStoryboard = CreateCollapseStoryboard(AnimationDuration);
                    storyboard = _collapseStoryboard;
                    break;

                case StoryboardType.COLLAPSE_IMMEDIATELY:
                    if (_collapseImmediatelyStoryboard == null)
                        _collapseImmediatelyStoryboard = CreateCollapseStoryboard(TimeSpan.FromMilliseconds(0));
                    storyboard = _collapseImmediatelyStoryboard;
                    // A zero-length storyboard counts as done right away instead of waiting for
                    // its Completed event.
                    shouldRunSynchronous = true;
                    break;

                case StoryboardType.EXPAND_IMMEDIATELY:
                    if (_expandImmediatelyStoryboard == null)
                        _expandImmediatelyStoryboard = CreateExpandStoryboard(TimeSpan.FromMilliseconds(0));
                    storyboard = _expandImmediatelyStoryboard;
                    _rootPanel.IsEnabled = true;
                    shouldRunSynchronous = true;
                    break;
            }

            if (storyboard != null)
            {
                // Recorded before Begin so that the state update and the Completed event can both
                // be matched to this storyboard.
                _lastRunStoryboard = storyboard;
                if (updateAnimationExpanderState)
                    UpdateAnimationExpanderState(_lastRunStoryboard, true, false);
                storyboard.Begin();

                if (shouldRunSynchronous)
                {
                    // Completion runs while _lastRunStoryboard still points at this storyboard,
                    // which UpdateAnimationExpanderState needs in order to pick the FULLY_ state;
                    // the null that follows turns the later Completed event into a no-op.
                    OnStoryboardCompleted((storyboardType == StoryboardType.COLLAPSE) || (storyboardType == StoryboardType.COLLAPSE_IMMEDIATELY));
                    _lastRunStoryboard = null;
                }
            }
        }

        /// <summary>
        /// Builds a storyboard that animates the root panel's Tag from its current value to 0.0
        /// over duration. The random 32-letter name lets Storyboard_Completed tell which storyboard
        /// finished, because the sender of Completed is a clock, not the storyboard.
        /// </summary>
        private Storyboard CreateCollapseStoryboard(Duration duration)
        {
            var child = new DoubleAnimation(0.0, duration);

            var storyboard = new Storyboard
            {
                Name = StringUtils.RandomAlphaString(32),
                Children = { child },
            };

            Storyboard.SetTarget(storyboard, _rootPanel);
            Storyboard.SetTargetProperty(child, new PropertyPath(TagProperty));
            storyboard.Completed += Storyboard_Completed;
            return storyboard;
        }

        /// <summary>
        /// Same as CreateCollapseStoryboard but with a target of 1.0; _rootPanel must already be
        /// set, which RunStoryboard checks before calling.
        /// </summary>
        private Storyboard CreateExpandStoryboard(Duration duration)
        {
            var child = new DoubleAnimation(1.0, duration);
            var storyboard = new Storyboard
            {
                Name = StringUtils.RandomAlphaString(32),
                Children = { child },
            };

            Storyboard.SetTarget(storyboard, _rootPanel);
            Storyboard.SetTargetProperty(child, new PropertyPath(TagProperty));
            storyboard.Completed += Storyboard_Completed;
            return storyboard;
        }

        /// <summary>
        /// Completed arrives with the storyboard's ClockGroup as sender. Its Timeline name is
        /// compared with the last run storyboard, so a completion from a storyboard that has since
        /// been replaced, or that already finished synchronously, changes nothing.
        /// </summary>
        private void Storyboard_Completed(object sender, EventArgs e)
        {
            var storyboardName = (sender as ClockGroup)?.Timeline?.Name;
            if (_lastRunStoryboard != null && string.Equals(storyboardName, _lastRunStoryboard.Name))
                OnStoryboardCompleted(_lastRunStoryboard == _collapseStoryboard || _lastRunStoryboard == _collapseImmediatelyStoryboard);
        }

        /// <summary>
        /// Shared end step for asynchronous and synchronous runs; collapsed is true only for the
        /// two collapse types.
        /// </summary>
        private void OnStoryboardCompleted(bool collapsed)
        {
            // If the control is collapsed at the end of the animation,
            // disable the content so that the content cannot receive focus.
            if (collapsed)
                _rootPanel.IsEnabled = false;

            // Moves the state to FULLY_EXPANDED or FULLY_COLLAPSED; a null _lastRunStoryboard
            // would instead derive the state from IsExpanded alone.
            UpdateAnimationExpanderState(_lastRunStoryboard, false, true);
        }

        /// <summary>
        /// Drops every cached storyboard, so the next load rebuilds them with the current
        /// AnimationDuration and root panel, and removes the IsExpanded subscription added in
        /// Loaded.
        /// </summary>
        private void AnimationExpander_Unloaded(object sender, RoutedEventArgs e)
        {
            _lastRunStoryboard = null;

            ClearStoryboard(ref _expandStoryboard);
            ClearStoryboard(ref _collapseStoryboard);
            ClearStoryboard(ref _collapseImmediatelyStoryboard);
            ClearStoryboard(ref _expandImmediatelyStoryboard);

            var dpd = DependencyPropertyDescriptor.FromProperty(IsExpandedProperty, typeof(Expander));
            dpd.RemoveValueChanged(this, IsExpandedPropertyChanged);
        }

        /// <summary>
        /// Detaches the completion handler, then stops and removes the storyboard. Any exception is
        /// only logged, and the field is nulled in every case, so RunStoryboard creates a fresh
        /// storyboard on its next use.
        /// </summary>
        private void ClearStoryboard(ref Storyboard storyboard)
        {
            if (storyboard != null)
            {
                try
                {
                    storyboard.Completed -= Storyboard_Completed;
                    storyboard.Stop();
                    storyboard.Remove();
                }
                catch (Exception e)
                {
                    //Releasing storyboard. No error should be thrown. 
                    Log.DebugException(e);

                }
                finally
                {
                    storyboard = null;
                }
            }
        }

        /// <summary>
        /// Template parts are optional, and a missing part leaves its field null. Seeding Tag with
        /// 1.0 or 0.0 starts the panel in the state that matches IsExpanded before any storyboard
        /// runs, and gives the animations a double value to start from.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            _rootPanel = GetTemplateChild("PART_RootPanel") as FrameworkElement;
            _contentPresenter = GetTemplateChild("PART_Content") as ContentPresenter;
            _toggleButton = this.GetTemplateChild("PART_toggleButton") as Button;

            if (_toggleButton != null)
            {
                _toggleButton.Click += (s, e) => {
                    IsExpanded = !IsExpanded;
                };
            }

            if (_rootPanel != null)
                _rootPanel.Tag = IsExpanded ? 1.0 : 0.0;
        }

        /// <summary>
        /// Called through the DependencyPropertyDescriptor subscription made in Loaded whenever
        /// IsExpanded changes.
        /// </summary>
        private void IsExpandedPropertyChanged(object sender, EventArgs e)
        {
            RunStoryboard();
        }

        /// <summary>
        /// Maps IsExpanded to the animated EXPAND or COLLAPSE storyboard.
        /// </summary>
        private void RunStoryboard(bool updateAnimationExpanderState = true)
        {
            if (!IsLoaded)
                return;

            if (IsExpanded)
                RunStoryboard(StoryboardType.EXPAND, updateAnimationExpanderState);
            else
                RunStoryboard(StoryboardType.COLLAPSE, updateAnimationExpanderState);
        }

        /// <summary>
        /// Collapses the panel with a zero-length storyboard but leaves IsExpanded unchanged.
        /// AnimationExpanderState can then report FULLY_COLLAPSED while IsExpanded is still true,
        /// and the next IsExpanded change runs the matching animated storyboard as usual.
        /// </summary>
        public void CollapseImmediately()
        {
            RunStoryboard(StoryboardType.COLLAPSE_IMMEDIATELY);
        }

        /// <summary>
        /// Sets AnimationExpanderState from the storyboard being run: EXPANDING or COLLAPSING
        /// before it runs, and the FULLY_ states otherwise; isStoryboardCompleted is not read.
        /// Without a storyboard, the state comes from IsExpanded alone.
        /// </summary>
        private void UpdateAnimationExpanderState(Storyboard currentStoryboard, bool isStoryboardAboutToRun, bool isStoryboardCompleted)
        {
            if (currentStoryboard == null)
            {
                AnimationExpanderState = IsExpanded ? AnimationExpanderStateType.FULLY_EXPANDED : AnimationExpanderStateType.FULLY_COLLAPSED;
                return;
            }

            var storyboardType = GetStoryboardType(currentStoryboard);
            switch (storyboardType)
            {
                case StoryboardType.EXPAND:
                case StoryboardType.EXPAND_IMMEDIATELY:
                    AnimationExpanderState = (isStoryboardAboutToRun) ? AnimationExpanderStateType.EXPANDING
                                                                      : AnimationExpanderStateType.FULLY_EXPANDED;
                    break;

                case StoryboardType.COLLAPSE:
                case StoryboardType.COLLAPSE_IMMEDIATELY:
                    AnimationExpanderState = (isStoryboardAboutToRun) ? AnimationExpanderStateType.COLLAPSING
                                                                      : AnimationExpanderStateType.FULLY_COLLAPSED;
                    break;
            }
        }

        /// <summary>
        /// Identifies a storyboard by reference against the four cached fields. Any other value,
        /// including null, throws ArgumentException, so only storyboards that are still cached may
        /// be passed in.
        /// </summary>
        private StoryboardType GetStoryboardType(Storyboard currentStoryboard)
        {
            if (currentStoryboard != null)
            {
                if (currentStoryboard == _expandStoryboard)
                    return StoryboardType.EXPAND;
                else if (currentStoryboard == _collapseStoryboard)
                    return StoryboardType.COLLAPSE;
                else if (currentStoryboard == _collapseImmediatelyStoryboard)
                    return StoryboardType.COLLAPSE_IMMEDIATELY;
                else if (currentStoryboard == _expandImmediatelyStoryboard)
                    return StoryboardType.EXPAND_IMMEDIATELY;
            }

            throw new ArgumentException();
        }
        #endregion --- methods ---
    }
}

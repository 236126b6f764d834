/*
 * Runs the Overlook stop as a chain of player-app dialogs, each passing the next method as its
 * callback. Entering shows an image message, then an embedded video, then a free-text question. A
 * right answer leads to a multiple-choice question, and wrong answers loop back to the same
 * prompt. A correct choice activates HitchingPost, while Chapel's OnEnter is what activates this
 * zone.
 */
using System.Collections.Generic;
using DordeVan.Wherigo.Cartridges.BattleAtHagen.Media;

namespace DordeVan.Wherigo.Cartridges.BattleAtHagen.Zones
{
    public class Overlook : Zone
    {
        public Overlook (IWherigo state) : base(state)
        {
            Name = "Overlook";
            Description = "A structure set up overlooking the vast lake.  From here, you can barely make out the ports on the other side.";
            ProximityRange = new Distance(12);
            OriginalPoint = new ZonePoint(35.95071665445960, -79.73408330281580, 0);
            Points = new List<ZonePoint>
            {
                new ZonePoint(35.95076, -79.73413, 0.0),
                new ZonePoint(35.95076, -79.73404, 0.0),
                new ZonePoint(35.95068, -79.73404, 0.0),
                new ZonePoint(35.95068, -79.73413, 0.0),
            };

            Media = new Media.Chapel();
        }

        public override void OnEnter()
        {
            // The zone turns itself off first; among the zones, only Chapel's OnEnter switches it
            // back on.
            Active = false;
            ImageMessage();
        }

        /// <summary>
        /// The callback starts the video once this image message is done, making this the first
        /// link of the dialog chain.
        /// </summary>
        private void ImageMessage()
        {
            Wherigo.PlayerApp.MessageBox(new MessageBox
            {
                Text = "You made it!" + System.Environment.NewLine + "Good for you." + System.Environment.NewLine + "Now, watch a video.",
                Media = new Media.Overlook(),
                MediaAlignment = Alignment.Left,
                Callback = ShowVideo
            });
        }

        /// <summary>
        /// Alternate lead-in: its callback goes to FinalCallback, which announces the question and
        /// then calls AskQuestion, joining the same path the video takes.
        /// </summary>
        private void LineBreakMessage()
        {
            Wherigo.PlayerApp.MessageBox(new MessageBox
            {
                Title = "Custom title",
                Text = "This is a callback.  Isn't this fun?" + System.Environment.NewLine + "And we even support line breaks, too.",
                Callback = FinalCallback
            });
        }

        private void ShowVideo()
        {
            // When the video ends, its Callback runs AskQuestion, so the text question follows the
            // video directly.
            Wherigo.PlayerApp.Video(new Video
            {
                /*
                 * To show videos from YouTube, you must use the embedded form.
                 * To access this, enter in the URL under 'Share' and 'Embed'.
                 * You can also use the Height and Width properties to fit how
                 * you want the video to display.
                 */
                Uri = "https://www.youtube.com/embed/wTpAMbuqWrc",

                // Set the callback to enable when the video ends
                Callback = AskQuestion,

                // Set the resolution for the screen
                Width = "932px",
                Height = "524px"
            });
        }

        private void FinalCallback()
        {
            Wherigo.PlayerApp.MessageBox(new MessageBox
            {
                Text = "You will now be asked a question.",
                Callback = AskQuestion
            });
        }

        /// <summary>
        /// Free-text prompt; whatever the player types is handed to OnOverlookAnswer.
        /// </summary>
        private void AskQuestion()
        {
            Wherigo.PlayerApp.GetInput(new ZInput
            {
                Text = "The answer will be 'Overlook'.",
                OnGetInput = OnOverlookAnswer
            });
        }

        /// <summary>
        /// The check ignores case but does not trim, so "OVERLOOK" passes. A leading space, or null
        /// or blank input, fails and shows the Incorrect box, whose callback asks again.
        /// </summary>
        private void OnOverlookAnswer (string answer)
        {
            // While it isn't necessary for this case, there is a chance you will
            // get nulls when using the input.
            if (!string.IsNullOrWhiteSpace(answer) && answer.Equals("overlook", System.StringComparison.InvariantCultureIgnoreCase))
            {
                Wherigo.PlayerApp.MessageBox(new MessageBox {
                    Text = "That was the right answer.  Now, let's try multiple choice.",
                    Callback = AskMultipleChoice
                });
            }
            else
                // Repeat it if it wasn't right
                Wherigo.PlayerApp.MessageBox(new MessageBox
                {
                    Title = "Incorrect",
                    Text = "Wrong answer",
                    Callback = AskQuestion
                });
        }

        /// <summary>
        /// Uses the MultipleChoice input type with four fixed choices; the picked text goes to
        /// MultipleChoiceAnswered.
        /// </summary>
        private void AskMultipleChoice()
        {
            Wherigo.PlayerApp.GetInput(new ZInput
            {
                Text = "What doesn't belong?",
                Choices = new string[] { "Lions", "Tigers", "Bears", "Forkses" },
                InputType = InputType.MultipleChoice,
                OnGetInput = MultipleChoiceAnswered
            });
        }

        /// <summary>
        /// Only "Forkses", compared without case, moves on. Any other pick, or null, shows the hint
        /// and calls AskMultipleChoice again, so this loop ends only on that choice.
        /// </summary>
        private void MultipleChoiceAnswered (string answer)
        {
            if (
                    !string.IsNullOrWhiteSpace(answer) &&
                    answer.Equals("forkses", System.StringComparison.InvariantCultureIgnoreCase)
            )
                GoToNextZone();
            else
                Wherigo.PlayerApp.MessageBox(new MessageBox
                {
                    Text = "Still the wrong answer.  You don't have to visit Oz for this.",
                    Callback = AskMultipleChoice
                });
        }

        private void GoToNextZone()
        {
            Wherigo.PlayerApp.MessageBox(new MessageBox {
                Title = "Correct",
                Text = "Correct answer"
            });
            // HitchingPost is switched on here in the method itself, not in a callback on the box
            // above.
            Wherigo.GetZone<HitchingPost>().Active = true;
        }
    }
}

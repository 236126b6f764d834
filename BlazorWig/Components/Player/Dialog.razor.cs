/*
 * Shows a modal Wherigo message box in Blazor, driven entirely by the MessageBox parameter.
 * Assigning a non-null box makes the dialog visible, asks the browser to focus the Continue button
 * and re-renders. The render tree is built by hand: a header with the title and a close button, a
 * body with an optional image and one span per text line, and a footer button. Closing hides the
 * dialog, and Continue also runs the box's callback.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using DordeVan.Wherigo;
using System;
using System.Linq;

namespace BlazorWig.Components.Player
{
    public class Dialog: ComponentBase
    {
        /// <summary>
        /// Backing store for the parameter; null means there is nothing to show.
        /// </summary>
        private MessageBox _MessageBox;


        [Parameter]
        public MessageBox MessageBox
        {
            get => _MessageBox;
            // Visibility follows the assigned value, so assigning null hides the dialog. When JS
            // has not been injected yet, the focus request is skipped but the re-render still
            // happens.
            set
            {
                _MessageBox = value;
                Visible = _MessageBox != null;

                if (Visible)
                {
                    JS?.InvokeVoidAsync("JSInterop.focusElement", "wig-dialog-button");
                    StateHasChanged();
                }
            }
        }


        [Inject] IJSRuntime JS { get; set; } = default;
        /// <summary>
        /// Only adds or removes the bm-active class; the markup is rendered whether or not the
        /// dialog is visible.
        /// </summary>
        private bool Visible = false;

        protected RenderFragment Content { get; set; }

        /// <summary>
        /// Each sequence number is a fixed constant tied to its source position so the renderer can
        /// diff correctly. Inside the text loop, numbers 29 to 32 repeat on every iteration.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            var containerClass = "bm-container wig-dialog-container " + (Visible ? "bm-active" : string.Empty);
            // A null, empty or whitespace-only title, such as "  ", falls back to "Message".
            var title = string.IsNullOrWhiteSpace(MessageBox?.Title) ? "Message" : MessageBox?.Title;

            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", containerClass);
            builder.AddMarkupContent(2, "\r\n\r\n    <div class=\"bm-overlay\"></div>\r\n\r\n    ");

            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "blazor-modal");
            builder.AddMarkupContent(5, "\r\n        ");

            // Header with title and close button
            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "bm-header");
            builder.AddMarkupContent(8, "\r\n            ");
            builder.OpenElement(9, "h3");
            builder.AddAttribute(10, "class", "bm-title");
            builder.AddContent(11, title);
            builder.CloseElement();
            builder.AddMarkupContent(12, "\r\n            ");
            builder.OpenElement(13, "button");
            builder.AddAttribute(14, "type", "button");
            builder.AddAttribute(15, "class", "bm-close");
            builder.AddAttribute(16, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, Close));
            builder.AddMarkupContent(17, "\r\n                ");
            builder.AddMarkupContent(18, "<span>&times;</span>\r\n            ");
            builder.CloseElement();
            builder.AddMarkupContent(19, "\r\n        ");
            builder.CloseElement();
            builder.AddMarkupContent(20, "\r\n\r\n        ");

            // Content with optional image and text lines
            builder.OpenElement(21, "div");
            // With MediaAlignment Center this yields "bm-img-position-center". A null MessageBox
            // nulls the whole chain, leaving just "bm-img-position-".
            builder.AddAttribute(22, "class", "bm-content bm-img-position-" + MessageBox?.MediaAlignment.ToString().ToLower());
            builder.AddMarkupContent(23, "\r\n");

            if (MessageBox != null)
            {
                // Only the first media resource is used; a missing or zero-length byte array
                // renders no img element.
                var imageBytes = MessageBox.Media?.Resources?.FirstOrDefault()?.Bytes;

                if (imageBytes != null && imageBytes.Length != 0)
                {
                    builder.AddContent(24, "                    ");
                    builder.OpenElement(25, "img");
                    builder.AddAttribute(26, "class", "img-position-" + MessageBox.MediaAlignment.ToString().ToLower());
                    // The data URI always declares JPEG, whatever format the bytes actually hold.
                    builder.AddAttribute(27, "src", "data:image/jpeg;base64," + Convert.ToBase64String(imageBytes));
                    builder.CloseElement();
                    builder.AddMarkupContent(28, "\r\n");
                }

                // Splits on the platform newline, so "Hi" + NewLine + "there" gives two spans,
                // each followed by br. A null Text renders no lines.
                var lines = MessageBox.Text?.Split(Environment.NewLine, StringSplitOptions.None) ?? Array.Empty<string>();

                foreach (var line in lines)
                {
                    builder.AddContent(29, "                    ");
                    builder.OpenElement(30, "span");
                    builder.AddContent(31, line);
                    builder.CloseElement();
                    builder.AddMarkupContent(32, "<br>\r\n");
                }
            }

            builder.AddMarkupContent(33, "            \r\n        ");
            builder.CloseElement();
            builder.AddMarkupContent(34, "\r\n        ");

            // Footer with continue button
            builder.OpenElement(35, "div");
            builder.AddAttribute(36, "class", "bm-footer");
            builder.AddMarkupContent(37, "\r\n            ");
            builder.OpenElement(38, "button");
            // This id is the one the MessageBox setter asks the browser to focus.
            builder.AddAttribute(39, "id", "wig-dialog-button");
            builder.AddAttribute(40, "type", "button");
            builder.AddAttribute(41, "class", "bm-close");
            builder.AddAttribute(42, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OkButtonClick));
            builder.AddContent(43, "Continue");
            builder.CloseElement();
            builder.AddMarkupContent(44, "\r\n        ");
            builder.CloseElement();

            builder.AddMarkupContent(45, "\r\n    ");
            builder.CloseElement();
            builder.AddMarkupContent(46, "\r\n\r\n");
            builder.CloseElement();
        }

        /// <summary>
        /// MessageBox is left set, so its content stays in the tree; only the active class is
        /// dropped.
        /// </summary>
        private void Close()
        {
            Visible = false;
            Content = null;
            StateHasChanged();
        }

        /// <summary>
        /// Close runs before the callback, so the dialog is already hidden when the callback
        /// starts.
        /// </summary>
        private void OkButtonClick()
        {
            Close();

            if (MessageBox == null)
                return;

            MessageBox.Callback?.Invoke();
        }

    }
}

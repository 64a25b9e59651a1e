using System;

namespace SharedUI {
    /// <summary>
    /// The TextChunk class stores all the required information
    /// of a part of a text string with formatting instructions.
    /// </summary>
    internal class TextChunk {
        /// <summary>
        /// Values are fixed at 0, 1 and 2, so NORMAL is also what a default TextChunkType holds.
        /// </summary>
        public enum TextChunkType {
            NORMAL = 0,
            SUBSCRIPT = 1,
            SUPERSCRIPT = 2
        }

        private string text_;
        private TextChunkType type_;

        /// <summary>
        /// Leaves Text null and Type NORMAL until the properties are set.
        /// </summary>
        public TextChunk() {
        }

        public TextChunk(string text, TextChunkType type) {
            this.Text = text;
            this.Type = type;
        }

        public string Text {
            get { return this.text_; }
            set { this.text_ = value; }
        }

        public TextChunkType Type {
            get { return this.type_; }
            set { this.type_ = value; }
        }
    }
}

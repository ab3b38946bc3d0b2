/*
 * Pairs a table entry with the joining flags worked out for one character position, and picks that
 * entry's glyph byte: both flags give _shape_, post alone gives shape_, pre alone gives _shape,
 * and neither gives shape.
 */
using System;

namespace ArabicPrint
{
    class ArabicShape
    {
        public UnicodeShape uShape;
        public bool pre;
        public bool post;

        public ArabicShape(UnicodeShape uShape, Boolean pre, Boolean post)
        {
            this.uShape = uShape;
            this.pre = pre;
            this.post = post;
        }

        public byte getShapeCode()
        {
            if (post && pre)
                return uShape._shape_;
            else if (post && !pre)
                return uShape.shape_;
            else if (!post && pre)
                return uShape._shape;
            else
                return uShape.shape;
        }
    }
}

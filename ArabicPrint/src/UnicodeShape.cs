/*
 * Holds one table entry: the code point, four glyph bytes that ArabicShape.getShapeCode chooses
 * among, and flags read by convertTo864. pre lets the preceding character join this one, and post
 * lets the following one join it.
 */
using System;

namespace ArabicPrint
{
    class UnicodeShape
    {
        public byte shape;
        public byte _shape;
        public byte shape_;
        public byte _shape_;
        public int unicode;
        public Boolean post;
        public Boolean pre = true;

        public UnicodeShape()
        {
          
        }

        public UnicodeShape(byte shape, byte _shape, byte shape_, byte _shape_,  int unicode, bool pre, Boolean post)
        {        
            this.shape = shape;
            this._shape = _shape;
            this.shape_ = shape_;
            this._shape_ = _shape_;
            this.unicode = unicode;
            this.post = post;
            this.pre = pre;
        }
    }
}

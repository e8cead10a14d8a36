/*
 * Holds the data of a single spiral: its constraint type, its spiral type, an A value and a
 * length. It writes no text of its own, because GetOutputChunk returns an empty string and skips
 * the neighbour additions that the group entities append.
 */
using System;

namespace Autodesk.CALNORO.Data.GenIO
{
    public class GenioHorizontalAlignmentEntitySpiral : GenioHorizontalAlignmentEntity
    {
        private GenioHorizontalAlignmentEntitySpiralConstraintType _spiralConstraintType;
        private GenioHorizontalAlignmentEntitySpiralType _spiralType;

        public GenioHorizontalAlignmentEntitySpiralConstraintType SpiralConstraintType
        {
            get
            {
                return _spiralConstraintType;
            }

            set
            {
                _spiralConstraintType = value;
            }
        }

        public GenioHorizontalAlignmentEntitySpiralType SpiralType
        {
            get
            {
                return _spiralType;
            }

            set
            {
                _spiralType = value;
            }
        }

        public double A { get; set; }
        public double Length { get; set; }

        public override GenioHorizontalAlignmentEntityType EntityType
        {
            get
            {
                return GenioHorizontalAlignmentEntityType.Spiral;
            }
        }
        /// <summary>
        /// Returns empty whatever the index or neighbours, so a standalone spiral adds nothing to
        /// the output.
        /// </summary>
        public override string GetOutputChunk(int index, GenioHorizontalAlignmentEntity previousEntity, GenioHorizontalAlignmentEntity nextEntity, bool outputUpperCase)
        {
            return String.Empty;
        }
        public override void Clear(bool clearListItems)
        {

        }
    }
}

/*
 * Base class for vertical alignment entities. It holds the curve type, which defaults to Crest,
 * and the constraint type, and by default it reports an Undefined entity type and writes an empty
 * chunk. The backing fields are internal, so subclasses can read the constraint type straight off
 * previousEntity.
 */
using System;

namespace Autodesk.CALNORO.Data.GenIO
{
    public class GenioVerticalAlignmentEntity
    {
        internal GenioVerticalAlignmentEntityConstraintType _constraintType;
        internal GenioVerticalAlignmentEntityCurveType _curveType = GenioVerticalAlignmentEntityCurveType.Crest;

        public GenioVerticalAlignmentEntityCurveType CurveType 
        { 
            get 
            {
                return _curveType;
            }

            set
            {
                _curveType = value;
            }
        }
        public GenioVerticalAlignmentEntityConstraintType ConstraintType
        {
            get
            {
                return _constraintType;
            }

            set
            {
                _constraintType = value;
            }
        }

        public virtual GenioVerticalAlignmentEntityType EntityType
        {
            get
            {
                return GenioVerticalAlignmentEntityType.Undefined;
            }
        }

        /// <summary>
        /// Protected, so instances exist only as subclasses.
        /// </summary>
        protected GenioVerticalAlignmentEntity()
        {
        }

        public virtual string GetOutputChunk(GenioVerticalAlignmentEntity previousEntity, string indentSpace)
        {
            return String.Empty;
        }

        public virtual void Clear(bool clearListItems)
        {

        }
    }
}

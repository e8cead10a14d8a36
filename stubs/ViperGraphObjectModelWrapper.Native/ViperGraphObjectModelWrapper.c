/*
 * Stand-in for the native half of the graph-model wrapper DLL (ViperGraphObjectModelWrapper), for running its managed
 * half on Linux: only the functions that managed code calls. Built into
 * libViperGraphObjectModelWrapper.so, which .NET loads for [DllImport("ViperGraphObjectModelWrapper")].
 * The layouts are this stand-in's own and match the sizes the managed half frees with delete:
 *   wide string (std.z, and the ak/al/am strings)  32 bytes: 8 inline UTF-16 units or a heap pointer,
 *                                                   then the length and the capacity;
 *   shared wrapper pointer (std.ac, br, bm)         16 bytes: the object, then its count block;
 *   count block (std._Ref_count_base)               16 bytes: its operations, use and weak counts.
 * Memory is the C heap's (malloc/free), the same heap .NET's NativeMemory and Marshal.AllocHGlobal use.
 */
#include <stdint.h>
#include <stdlib.h>

#define INLINE_UNITS 8

typedef struct ref_count_base ref_count_base;

typedef struct ref_count_ops
{
    void (*destroy)(ref_count_base *self);     /* ends the owned object */
    void (*delete_this)(ref_count_base *self); /* frees the count block itself */
} ref_count_ops;

struct ref_count_base
{
    const ref_count_ops *ops;
    int32_t uses;
    int32_t weaks;
};

typedef struct shared_ptr
{
    void *ptr;
    ref_count_base *rep;
} shared_ptr;

typedef struct wide_string
{
    union
    {
        uint16_t buf[INLINE_UNITS];
        uint16_t *ptr;
    } bx;
    uint64_t size;
    uint64_t capacity;
} wide_string;

/* Drops one use; the last use ends the object, and the last weak reference frees the block. */
void ReleaseRefCountBase(ref_count_base *self)
{
    if (__atomic_sub_fetch(&self->uses, 1, __ATOMIC_ACQ_REL) == 0)
    {
        self->ops->destroy(self);
        if (__atomic_sub_fetch(&self->weaks, 1, __ATOMIC_ACQ_REL) == 0)
        {
            self->ops->delete_this(self);
        }
    }
}

/* Sized delete: the size is the caller's record of the allocation; the C heap does not need it. */
void delete(void *p, uint64_t size)
{
    (void)size;
    free(p);
}

/* Frees a heap buffer, if the string has one, and leaves the string empty with its inline buffer. */
void ReleaseStringBuffer(wide_string *self)
{
    if (self->capacity >= INLINE_UNITS)
    {
        free(self->bx.ptr);
    }
    self->capacity = INLINE_UNITS - 1;
    self->size = 0;
    self->bx.buf[0] = 0;
}

/* Ends the string in place; its 32 bytes stay the caller's. */
void DestroyString(wide_string *self)
{
    ReleaseStringBuffer(self);
}

static void destroy_shared(shared_ptr *self)
{
    if (self->rep != NULL)
    {
        ReleaseRefCountBase(self->rep);
    }
}

void DestroyNodeWrapperPtr(shared_ptr *self)
{
    destroy_shared(self);
}

void DestroyGroupNodeWrapperPtr(shared_ptr *self)
{
    destroy_shared(self);
}

void DestroyConnectionWrapperPtr(shared_ptr *self)
{
    destroy_shared(self);
}

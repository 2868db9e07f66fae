/* Stand-in for Apple's CoreFoundation, which is not on this machine: the CF functions that NetPalette calls,
   built by NetPalette.csproj into libCoreFoundation.so beside the program.
   Strings hold their text as given (UTF-8). Mutable arrays and dictionaries store their values as CoreFoundation
   does with NULL callbacks, the only ones NetPalette passes: neither retained nor released. Dictionary keys that
   are strings compare by content. An object is freed when CFRelease drops its last reference; constant strings
   (CFSTR) are made once per text and live as long as the program. */
#include <stdlib.h>
#include <string.h>

typedef unsigned long CFTypeID;
typedef long CFIndex;

enum { kStringTypeID = 1, kArrayTypeID = 2, kDictionaryTypeID = 3 };

typedef struct { CFTypeID type; long references; } Object;
typedef struct { Object object; char *text; } String;
typedef struct { Object object; CFIndex count; const void **keys; const void **values; } Collection;

static void *Create(CFTypeID type, size_t size)
{
    Object *object = calloc(1, size);
    object->type = type;
    object->references = 1;
    return object;
}

CFTypeID CFGetTypeID(const void *cf) { return ((const Object *)cf)->type; }
CFTypeID CFStringGetTypeID(void) { return kStringTypeID; }
CFTypeID CFDictionaryGetTypeID(void) { return kDictionaryTypeID; }

void CFRelease(const void *cf)
{
    Object *object = (Object *)cf;
    if (object->references < 0 || --object->references > 0)
        return;
    if (object->type == kStringTypeID)
        free(((String *)object)->text);
    else
    {
        free(((Collection *)object)->keys);
        free(((Collection *)object)->values);
    }
    free(object);
}

const String *CFStringCreateWithCString(const void *allocator, const char *text, unsigned encoding)
{
    String *string = Create(kStringTypeID, sizeof(String));
    string->text = strdup(text);
    return string;
}

const String *CFStringCreateCopy(const void *allocator, const String *string)
{
    return CFStringCreateWithCString(allocator, string->text, 0);
}

unsigned char CFStringGetCString(const String *string, char *buffer, CFIndex bufferSize, unsigned encoding)
{
    size_t length = strlen(string->text);
    if ((CFIndex)length >= bufferSize)
        return 0;
    memcpy(buffer, string->text, length + 1);
    return 1;
}

const String *__CFStringMakeConstantString(const char *text)
{
    static String **constants;
    static size_t count;
    for (size_t index = 0; index < count; index++)
        if (strcmp(constants[index]->text, text) == 0)
            return constants[index];
    constants = realloc(constants, (count + 1) * sizeof(String *));
    constants[count] = (String *)CFStringCreateWithCString(NULL, text, 0);
    constants[count]->object.references = -1;
    return constants[count++];
}

static void Append(Collection *collection, const void *key, const void *value)
{
    collection->keys = realloc(collection->keys, (collection->count + 1) * sizeof(void *));
    collection->values = realloc(collection->values, (collection->count + 1) * sizeof(void *));
    collection->keys[collection->count] = key;
    collection->values[collection->count++] = value;
}

Collection *CFArrayCreateMutable(const void *allocator, CFIndex capacity, const void *callBacks)
{
    return Create(kArrayTypeID, sizeof(Collection));
}

void CFArrayAppendValue(Collection *array, const void *value) { Append(array, NULL, value); }
CFIndex CFArrayGetCount(const Collection *array) { return array->count; }
const void *CFArrayGetValueAtIndex(const Collection *array, CFIndex index) { return array->values[index]; }

Collection *CFDictionaryCreateMutable(const void *allocator, CFIndex capacity, const void *keyCallBacks, const void *valueCallBacks)
{
    return Create(kDictionaryTypeID, sizeof(Collection));
}

static CFIndex Find(const Collection *dictionary, const void *key)
{
    for (CFIndex index = 0; index < dictionary->count; index++)
    {
        const void *other = dictionary->keys[index];
        if (other == key || (CFGetTypeID(key) == kStringTypeID && CFGetTypeID(other) == kStringTypeID
                && strcmp(((const String *)key)->text, ((const String *)other)->text) == 0))
            return index;
    }
    return -1;
}

/* Adds the pair unless the key is there already. */
void CFDictionaryAddValue(Collection *dictionary, const void *key, const void *value)
{
    if (Find(dictionary, key) < 0)
        Append(dictionary, key, value);
}

const void *CFDictionaryGetValue(const Collection *dictionary, const void *key)
{
    CFIndex index = Find(dictionary, key);
    return index < 0 ? NULL : dictionary->values[index];
}

/*
 * STAND-IN, not the real thing: libVwGigE.so stands in for the native layer that VwGigE.NET.V7
 * calls and that cannot be had here: the maker's GigE Vision transport layer (GenTL-style TL, IF,
 * Dev, DS, GC and Event calls), the cameras behind it, the feature access by name that GenApi
 * gives, and the few Windows/MSVC entry points on the module's paths (new, delete, EncodePointer,
 * DecodePointer, _cexit). There is no network and no camera: one system with two interfaces (two
 * cameras on the first, one on the second), each camera a plain simulated device with its info,
 * its features, 64 KiB of memory with a UART window, and one data stream whose frames are computed
 * from the frame number and the pixel position. Error codes are GenTL's. The C runtime functions
 * the module calls come from libc, which this library links.
 */
#include <errno.h>
#include <pthread.h>
#include <stddef.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define ERR_RESOURCE_IN_USE (-1004)
#define ERR_ACCESS_DENIED (-1005)
#define ERR_INVALID_HANDLE (-1006)
#define ERR_INVALID_ID (-1007)
#define ERR_NOT_INITIALIZED (-1002)
#define ERR_INVALID_PARAMETER (-1009)
#define ERR_TIMEOUT (-1011)
#define ERR_ABORT (-1012)
#define ERR_INVALID_ADDRESS (-1015)
#define ERR_NO_CAMERA (-10002)

#define MEMORY_SIZE 0x10000
#define UART_COMMAND 0xF000
#define UART_REPLY 0xF100
#define UART_SIZE 0x100
#define MAX_BUFFERS 64

/* ---- Windows and MSVC entry points ---- */

void *new(size_t size) { return malloc(size); }
void delete(void *pointer) { free(pointer); }
void *EncodePointer(void *pointer) { return (void *)((uintptr_t)pointer ^ (uintptr_t)0x5A5A5A5A5A5A5A5AULL); }
void *DecodePointer(void *pointer) { return EncodePointer(pointer); }
void _cexit(void) { fflush(NULL); }

/* ---- the devices ---- */

typedef struct Buffer {
    void *base;
    uint64_t size;
    uint64_t filled;
    void *privateData;
    int announced;
    int queued;
} Buffer;

typedef struct Stream {
    int open;
    int eventRegistered;
    int killed;
    int acquiring;
    uint64_t remaining;
    uint64_t delivered;
    uint64_t lost;
    Buffer buffers[MAX_BUFFERS];
    int queue[MAX_BUFFERS];
    int queueHead;
    int queueCount;
} Stream;

typedef struct Camera {
    const char *id, *vendor, *model, *version, *serial, *displayName;
    unsigned char mac[6];
    int64_t ip;
    int64_t width, height;
    char pixelFormat[16];
    double temperature;
    double balanceRatio[3];
    int64_t balanceSelector;
    int open;
    Stream stream;
    unsigned char memory[MEMORY_SIZE];
} Camera;

typedef struct Interface {
    const char *id, *displayName;
    Camera *cameras[2];
    uint32_t cameraCount;
    int discovered;
    int opens;
} Interface;

static Camera cameras[3] = {
    {"DEV0", "Stand-in Vision", "SIM-100M", "1.0.0", "SN0001", "SIM-100M (SN0001)", {2, 0, 0, 0, 0, 1}, 0x7F00000B},
    {"DEV1", "Stand-in Vision", "SIM-100C", "1.0.0", "SN0002", "SIM-100C (SN0002)", {2, 0, 0, 0, 0, 2}, 0x7F00000C},
    {"DEV2", "Stand-in Vision", "SIM-200M", "1.1.0", "SN0003", "SIM-200M (SN0003)", {2, 0, 0, 0, 0, 3}, 0x7F00000D},
};
static Interface interfaces[2] = {
    {"eth0", "Stand-in GigE adapter 0", {&cameras[0], &cameras[1]}, 2},
    {"eth1", "Stand-in GigE adapter 1", {&cameras[2]}, 1},
};
static int libraryOpens;
static int systemOpen;
static char systemHandle;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t changed = PTHREAD_COND_INITIALIZER;

static int copy_out(const char *text, void *buffer, uint64_t *size)
{
    uint64_t given;
    if (size == NULL) return ERR_INVALID_PARAMETER;
    given = *size;
    *size = strlen(text) + 1;
    if (buffer == NULL || given < *size) return ERR_INVALID_PARAMETER;
    memcpy(buffer, text, *size);
    return 0;
}

static int copy_value(uint64_t value, void *buffer, uint64_t *size)
{
    if (buffer == NULL || size == NULL || *size < sizeof value) return ERR_INVALID_PARAMETER;
    memcpy(buffer, &value, sizeof value);
    *size = sizeof value;
    return 0;
}

static Interface *find_interface(void *handle)
{
    for (int i = 0; i < 2; i++)
        if (handle == &interfaces[i] && interfaces[i].opens > 0) return &interfaces[i];
    return NULL;
}

static Camera *find_device(void *handle)
{
    for (int i = 0; i < 3; i++)
        if (handle == &cameras[i] && cameras[i].open) return &cameras[i];
    return NULL;
}

static Stream *find_stream(void *handle)
{
    for (int i = 0; i < 3; i++)
        if (handle == &cameras[i].stream && cameras[i].stream.open) return &cameras[i].stream;
    return NULL;
}

static Camera *find_visible(Interface *networkInterface, const char *id)
{
    for (uint32_t i = 0; id != NULL && networkInterface->discovered && i < networkInterface->cameraCount; i++)
        if (strcmp(networkInterface->cameras[i]->id, id) == 0) return networkInterface->cameras[i];
    return NULL;
}

static void reset_features(Camera *camera)
{
    camera->width = 320;
    camera->height = 240;
    strcpy(camera->pixelFormat, "Mono8");
    camera->temperature = 40.0 + (camera - cameras) * 1.5;
    camera->balanceRatio[0] = camera->balanceRatio[1] = camera->balanceRatio[2] = 1.0;
    camera->balanceSelector = 0;
}

/* ---- the system and its interfaces ---- */

int GCInitMultiIFLib(int interfaceType)
{
    if (libraryOpens++ == 0)
        for (int i = 0; i < 3; i++) reset_features(&cameras[i]);
    return 0;
}

int GCCloseMultiIFLib(int interfaceType)
{
    if (libraryOpens == 0) return ERR_NOT_INITIALIZED;
    libraryOpens--;
    return 0;
}

int TLOpen(void **system)
{
    if (libraryOpens == 0) return ERR_NOT_INITIALIZED;
    if (system == NULL) return ERR_INVALID_PARAMETER;
    if (systemOpen) return ERR_RESOURCE_IN_USE;
    systemOpen = 1;
    *system = &systemHandle;
    return 0;
}

int TLClose(void *system)
{
    if (system != &systemHandle || !systemOpen) return ERR_INVALID_HANDLE;
    systemOpen = 0;
    for (int i = 0; i < 2; i++) interfaces[i].discovered = interfaces[i].opens = 0;
    return 0;
}

int TLGetNumInterfaces(void *system, uint32_t *count)
{
    if (system != &systemHandle || !systemOpen) return ERR_INVALID_HANDLE;
    if (count == NULL) return ERR_INVALID_PARAMETER;
    *count = 2;
    return 0;
}

int TLGetInterfaceID(void *system, uint32_t index, char *id, uint64_t *size)
{
    if (system != &systemHandle || !systemOpen) return ERR_INVALID_HANDLE;
    if (index >= 2) return ERR_INVALID_PARAMETER;
    return copy_out(interfaces[index].id, id, size);
}

static Interface *interface_by_id(const char *id)
{
    for (int i = 0; id != NULL && i < 2; i++)
        if (strcmp(interfaces[i].id, id) == 0) return &interfaces[i];
    return NULL;
}

int TLGetInterfaceInfo(void *system, const char *interfaceId, int command, int *type, void *buffer, uint64_t *size)
{
    Interface *networkInterface = interface_by_id(interfaceId);
    if (system != &systemHandle || !systemOpen) return ERR_INVALID_HANDLE;
    if (networkInterface == NULL) return ERR_INVALID_ID;
    if (type != NULL) *type = 1;
    switch (command) {
    case 0: return copy_out(networkInterface->id, buffer, size);
    case 1: return copy_out(networkInterface->displayName, buffer, size);
    case 2: return copy_out("GEV", buffer, size);
    default: return ERR_INVALID_PARAMETER;
    }
}

int TLOpenInterface(void *system, const char *id, void **networkInterface)
{
    Interface *found = interface_by_id(id);
    if (system != &systemHandle || !systemOpen) return ERR_INVALID_HANDLE;
    if (networkInterface == NULL) return ERR_INVALID_PARAMETER;
    if (found == NULL) return ERR_INVALID_ID;
    found->opens++;
    *networkInterface = found;
    return 0;
}

int IFClose(void *networkInterface)
{
    Interface *found = find_interface(networkInterface);
    if (found == NULL) return ERR_INVALID_HANDLE;
    found->opens--;
    return 0;
}

int IFUpdateDeviceList(void *networkInterface, _Bool *changedList, uint64_t timeout)
{
    Interface *found = find_interface(networkInterface);
    if (found == NULL) return ERR_INVALID_HANDLE;
    if (changedList != NULL) *changedList = !found->discovered;
    found->discovered = 1;
    return 0;
}

int IFGetNumDevices(void *networkInterface, uint32_t *count)
{
    Interface *found = find_interface(networkInterface);
    if (found == NULL) return ERR_INVALID_HANDLE;
    if (count == NULL) return ERR_INVALID_PARAMETER;
    *count = found->discovered ? found->cameraCount : 0;
    return 0;
}

int IFGetDeviceID(void *networkInterface, uint32_t index, char *id, uint64_t *size)
{
    Interface *found = find_interface(networkInterface);
    if (found == NULL) return ERR_INVALID_HANDLE;
    if (!found->discovered || index >= found->cameraCount) return ERR_INVALID_PARAMETER;
    return copy_out(found->cameras[index]->id, id, size);
}

static int device_info(Camera *camera, int command, int *type, void *buffer, uint64_t *size)
{
    if (type != NULL) *type = 1;
    switch (command) {
    case 0: return copy_out(camera->id, buffer, size);
    case 1: return copy_out(camera->vendor, buffer, size);
    case 2: return copy_out(camera->model, buffer, size);
    case 4: return copy_out(camera->displayName, buffer, size);
    case 7: return copy_out(camera->serial, buffer, size);
    case 8: return copy_out(camera->version, buffer, size);
    default: return ERR_INVALID_PARAMETER;
    }
}

int IFGetDeviceInfo(void *networkInterface, const char *deviceId, int command, int *type, void *buffer, uint64_t *size)
{
    Interface *found = find_interface(networkInterface);
    Camera *camera;
    if (found == NULL) return ERR_INVALID_HANDLE;
    camera = find_visible(found, deviceId);
    if (camera == NULL) return ERR_INVALID_ID;
    return device_info(camera, command, type, buffer, size);
}

int IFSetForceIP(void *networkInterface, const unsigned char *mac, uint32_t ip, uint32_t subnet, uint32_t gateway, uint64_t timeout)
{
    Interface *found = find_interface(networkInterface);
    if (found == NULL) return ERR_INVALID_HANDLE;
    if (mac == NULL) return ERR_INVALID_PARAMETER;
    for (uint32_t i = 0; i < found->cameraCount; i++) {
        if (memcmp(found->cameras[i]->mac, mac, 6) == 0) {
            found->cameras[i]->ip = ip;
            return 0;
        }
    }
    return ERR_NO_CAMERA;
}

/* ---- a device: info, features, memory and UART ---- */

int IFOpenDevice(void *networkInterface, const char *deviceId, int accessFlags, void **device)
{
    Interface *found = find_interface(networkInterface);
    Camera *camera;
    if (found == NULL) return ERR_INVALID_HANDLE;
    if (device == NULL) return ERR_INVALID_PARAMETER;
    camera = find_visible(found, deviceId);
    if (camera == NULL) return ERR_INVALID_ID;
    if (camera->open) return ERR_RESOURCE_IN_USE;
    camera->open = 1;
    *device = camera;
    return 0;
}

int DevClose(void *device)
{
    Camera *camera = find_device(device);
    if (camera == NULL) return ERR_INVALID_HANDLE;
    camera->open = 0;
    return 0;
}

int DevGetInfo(void *device, int command, int *type, void *buffer, uint64_t *size)
{
    Camera *camera = find_device(device);
    if (camera == NULL) return ERR_INVALID_HANDLE;
    return device_info(camera, command, type, buffer, size);
}

enum { INTEGER, FLOAT, ENUMERATION, COMMAND };

typedef struct Feature {
    const char *name;
    int kind;
    double minimum, maximum, increment;
    const char *entries;
} Feature;

static const Feature features[] = {
    {"Width", INTEGER, 8, 1280, 8},
    {"Height", INTEGER, 8, 1024, 2},
    {"PixelFormat", ENUMERATION, 0, 0, 0, "Mono8,Mono16,RGB8,Mono12Packed"},
    {"DeviceTemperature", FLOAT, -40, 125, 0},
    {"BalanceRatioSelector", ENUMERATION, 0, 0, 0, "Red,Green,Blue"},
    {"BalanceRatio", FLOAT, 0, 8, 0},
    {"GevCurrentIPAddress", INTEGER, 0, 4294967295.0, 1},
    {"UserSetLoad", COMMAND},
};

static const Feature *find_feature(const char *name)
{
    for (size_t i = 0; name != NULL && i < sizeof features / sizeof features[0]; i++)
        if (strcmp(features[i].name, name) == 0) return &features[i];
    return NULL;
}

static double *number_of(Camera *camera, const Feature *feature, int64_t **integer)
{
    *integer = NULL;
    if (strcmp(feature->name, "Width") == 0) *integer = &camera->width;
    else if (strcmp(feature->name, "Height") == 0) *integer = &camera->height;
    else if (strcmp(feature->name, "GevCurrentIPAddress") == 0) *integer = &camera->ip;
    else if (strcmp(feature->name, "DeviceTemperature") == 0) return &camera->temperature;
    else if (strcmp(feature->name, "BalanceRatio") == 0) return &camera->balanceRatio[camera->balanceSelector];
    return NULL;
}

static const char *entry_at(const char *entries, int64_t index, char *entry)
{
    const char *start = entries;
    for (int64_t i = 0; i < index && start != NULL; i++) {
        start = strchr(start, ',');
        if (start != NULL) start++;
    }
    if (start == NULL) return NULL;
    size_t length = strcspn(start, ",");
    memcpy(entry, start, length);
    entry[length] = 0;
    return entry;
}

static int64_t entry_index(const char *entries, const char *value)
{
    char entry[32];
    for (int64_t i = 0; entry_at(entries, i, entry) != NULL; i++)
        if (strcmp(entry, value) == 0) return i;
    return -1;
}

static int get_feature(Camera *camera, const char *name, int type, char *value, uint64_t *size)
{
    const Feature *feature = find_feature(name);
    char text[64];
    int64_t *integer;
    double *number;
    if (feature == NULL) return ERR_INVALID_ID;
    if (feature->kind == COMMAND || (feature->kind == ENUMERATION && type != 0) || type < 0 || type > 3)
        return ERR_INVALID_PARAMETER;
    number = number_of(camera, feature, &integer);
    if (feature->kind == ENUMERATION) {
        if (strcmp(name, "PixelFormat") == 0) snprintf(text, sizeof text, "%s", camera->pixelFormat);
        else entry_at(feature->entries, camera->balanceSelector, text);
    } else {
        double limits[4] = {integer != NULL ? (double)*integer : *number, feature->minimum, feature->maximum, feature->increment};
        if (feature->kind == INTEGER) snprintf(text, sizeof text, "%lld", (long long)limits[type]);
        else snprintf(text, sizeof text, "%.10g", limits[type]);
    }
    return copy_out(text, value, size);
}

static int set_feature(Camera *camera, const char *name, const char *value)
{
    const Feature *feature = find_feature(name);
    int64_t *integer;
    double *number, parsed;
    char *end;
    if (feature == NULL) return ERR_INVALID_ID;
    if (value == NULL) return ERR_INVALID_PARAMETER;
    if (feature->kind == COMMAND) {
        if (*value != 0) return ERR_INVALID_PARAMETER;
        reset_features(camera);
        return 0;
    }
    if (feature->kind == ENUMERATION) {
        int64_t index = entry_index(feature->entries, value);
        if (index < 0) return ERR_INVALID_PARAMETER;
        if (strcmp(name, "PixelFormat") == 0) snprintf(camera->pixelFormat, sizeof camera->pixelFormat, "%s", value);
        else camera->balanceSelector = index;
        return 0;
    }
    if (strcmp(name, "DeviceTemperature") == 0) return ERR_ACCESS_DENIED;
    errno = 0;
    parsed = strtod(value, &end);
    if (*value == 0 || *end != 0 || errno != 0 || parsed < feature->minimum || parsed > feature->maximum) return ERR_INVALID_PARAMETER;
    number = number_of(camera, feature, &integer);
    if (feature->kind == INTEGER) {
        if (parsed != (double)(int64_t)parsed || ((int64_t)parsed - (int64_t)feature->minimum) % (int64_t)feature->increment != 0)
            return ERR_INVALID_PARAMETER;
        *integer = (int64_t)parsed;
    } else {
        *number = parsed;
    }
    return 0;
}

int DevGetFeature(void *device, const char *name, int type, char *value, uint64_t *size)
{
    Camera *camera = find_device(device);
    if (camera == NULL) return ERR_INVALID_HANDLE;
    return get_feature(camera, name, type, value, size);
}

int DevSetFeature(void *device, const char *name, const char *value)
{
    Camera *camera = find_device(device);
    if (camera == NULL) return ERR_INVALID_HANDLE;
    /* The image format is locked while the stream acquires. */
    if (camera->stream.acquiring && name != NULL && (strcmp(name, "Width") == 0 || strcmp(name, "Height") == 0 || strcmp(name, "PixelFormat") == 0))
        return ERR_ACCESS_DENIED;
    return set_feature(camera, name, value);
}

int DevGetFeatureEntries(void *device, const char *name, char *entries, uint64_t *size)
{
    Camera *camera = find_device(device);
    const Feature *feature = find_feature(name);
    if (camera == NULL) return ERR_INVALID_HANDLE;
    if (feature == NULL) return ERR_INVALID_ID;
    if (feature->kind != ENUMERATION) return ERR_INVALID_PARAMETER;
    return copy_out(feature->entries, entries, size);
}

/* Runs the command in the UART window: "Name" answers the feature's value, "Name value" sets it. */
static void run_uart(Camera *camera)
{
    char command[UART_SIZE], *value;
    char *reply = (char *)camera->memory + UART_REPLY;
    uint64_t size = UART_SIZE;
    memcpy(command, camera->memory + UART_COMMAND, UART_SIZE);
    command[UART_SIZE - 1] = 0;
    memset(reply, 0, UART_SIZE);
    value = strchr(command, ' ');
    if (value != NULL) {
        *value++ = 0;
        strcpy(reply, set_feature(camera, command, value) == 0 ? "OK" : "ERROR");
    } else if (get_feature(camera, command, 0, reply, &size) != 0) {
        strcpy(reply, "ERROR");
    }
}

static int port_access(void *port, uint64_t address, uint64_t *size, Camera **camera)
{
    *camera = find_device(port);
    if (*camera == NULL) return ERR_INVALID_HANDLE;
    if (size == NULL) return ERR_INVALID_PARAMETER;
    if (address >= MEMORY_SIZE || *size > MEMORY_SIZE - address) return ERR_INVALID_ADDRESS;
    return 0;
}

int GCReadPort(void *port, uint64_t address, void *buffer, uint64_t *size)
{
    Camera *camera;
    int result = port_access(port, address, size, &camera);
    if (result == 0) memcpy(buffer, camera->memory + address, *size);
    return result;
}

int GCWritePort(void *port, uint64_t address, const void *buffer, uint64_t *size)
{
    Camera *camera;
    int result = port_access(port, address, size, &camera);
    if (result != 0) return result;
    memcpy(camera->memory + address, buffer, *size);
    if (address == UART_COMMAND) run_uart(camera);
    return 0;
}

/* ---- the data stream ---- */

int DevGetDataStreamID(void *device, uint32_t index, char *id, uint64_t *size)
{
    if (find_device(device) == NULL) return ERR_INVALID_HANDLE;
    if (index != 0) return ERR_INVALID_PARAMETER;
    return copy_out("Stream0", id, size);
}

int DevOpenDataStream(void *device, const char *streamId, void **dataStream)
{
    Camera *camera = find_device(device);
    if (camera == NULL) return ERR_INVALID_HANDLE;
    if (streamId == NULL || strcmp(streamId, "Stream0") != 0 || dataStream == NULL) return ERR_INVALID_PARAMETER;
    if (camera->stream.open) return ERR_RESOURCE_IN_USE;
    memset(&camera->stream, 0, sizeof camera->stream);
    camera->stream.open = 1;
    *dataStream = &camera->stream;
    return 0;
}

int DSClose(void *dataStream)
{
    Stream *stream = find_stream(dataStream);
    if (stream == NULL) return ERR_INVALID_HANDLE;
    pthread_mutex_lock(&lock);
    stream->open = 0;
    pthread_mutex_unlock(&lock);
    return 0;
}

static Buffer *find_buffer(Stream *stream, void *handle)
{
    for (int i = 0; i < MAX_BUFFERS; i++)
        if (handle == &stream->buffers[i] && stream->buffers[i].announced) return &stream->buffers[i];
    return NULL;
}

int DSAnnounceBuffer(void *dataStream, void *base, uint64_t size, void *privateData, void **bufferHandle)
{
    Stream *stream = find_stream(dataStream);
    int result = ERR_INVALID_PARAMETER;
    if (stream == NULL) return ERR_INVALID_HANDLE;
    if (base == NULL || bufferHandle == NULL) return ERR_INVALID_PARAMETER;
    pthread_mutex_lock(&lock);
    for (int i = 0; i < MAX_BUFFERS; i++) {
        if (!stream->buffers[i].announced) {
            stream->buffers[i] = (Buffer){base, size, 0, privateData, 1, 0};
            *bufferHandle = &stream->buffers[i];
            result = 0;
            break;
        }
    }
    pthread_mutex_unlock(&lock);
    return result;
}

int DSQueueBuffer(void *dataStream, void *bufferHandle)
{
    Stream *stream = find_stream(dataStream);
    Buffer *buffer;
    int result = 0;
    if (stream == NULL) return ERR_INVALID_HANDLE;
    pthread_mutex_lock(&lock);
    buffer = find_buffer(stream, bufferHandle);
    if (buffer == NULL || buffer->queued) {
        result = ERR_INVALID_PARAMETER;
    } else {
        buffer->queued = 1;
        stream->queue[(stream->queueHead + stream->queueCount++) % MAX_BUFFERS] = (int)(buffer - stream->buffers);
        pthread_cond_broadcast(&changed);
    }
    pthread_mutex_unlock(&lock);
    return result;
}

int DSRevokeBuffer(void *dataStream, void *bufferHandle, void **base, void **privateData)
{
    Stream *stream = find_stream(dataStream);
    Buffer *buffer;
    int result = 0;
    if (stream == NULL) return ERR_INVALID_HANDLE;
    pthread_mutex_lock(&lock);
    buffer = find_buffer(stream, bufferHandle);
    if (buffer == NULL) {
        result = ERR_INVALID_PARAMETER;
    } else if (buffer->queued) {
        result = ERR_RESOURCE_IN_USE; /* as in GenTL: a queued buffer is flushed before it is revoked */
    } else {
        buffer->announced = 0;
        if (base != NULL) *base = buffer->base;
        if (privateData != NULL) *privateData = buffer->privateData;
    }
    pthread_mutex_unlock(&lock);
    return result;
}

/* Only ACQ_QUEUE_ALL_DISCARD (4): every queued buffer goes back to the announced pool. */
int DSFlushQueue(void *dataStream, int operation)
{
    Stream *stream = find_stream(dataStream);
    if (stream == NULL) return ERR_INVALID_HANDLE;
    if (operation != 4) return ERR_INVALID_PARAMETER;
    pthread_mutex_lock(&lock);
    for (int i = 0; i < MAX_BUFFERS; i++) stream->buffers[i].queued = 0;
    stream->queueCount = 0;
    pthread_mutex_unlock(&lock);
    return 0;
}

int DSStartAcquisition(void *dataStream, int flags, uint64_t count)
{
    Stream *stream = find_stream(dataStream);
    int result = 0;
    if (stream == NULL) return ERR_INVALID_HANDLE;
    pthread_mutex_lock(&lock);
    if (stream->acquiring) {
        result = ERR_RESOURCE_IN_USE;
    } else {
        stream->acquiring = 1;
        stream->remaining = count;
        pthread_cond_broadcast(&changed);
    }
    pthread_mutex_unlock(&lock);
    return result;
}

int DSStopAcquisition(void *dataStream, int flags)
{
    Stream *stream = find_stream(dataStream);
    if (stream == NULL) return ERR_INVALID_HANDLE;
    pthread_mutex_lock(&lock);
    stream->acquiring = 0;
    pthread_cond_broadcast(&changed);
    pthread_mutex_unlock(&lock);
    return 0;
}

int DSGetInfo(void *dataStream, int command, int *type, void *buffer, uint64_t *size)
{
    Stream *stream = find_stream(dataStream);
    if (stream == NULL) return ERR_INVALID_HANDLE;
    if (type != NULL) *type = 9;
    if (command == 1) return copy_value(stream->delivered, buffer, size);
    if (command == 2) return copy_value(stream->lost, buffer, size);
    return ERR_INVALID_PARAMETER;
}

int DSGetBufferInfo(void *dataStream, void *bufferHandle, int command, int *type, void *value, uint64_t *size)
{
    Stream *stream = find_stream(dataStream);
    Buffer *buffer;
    if (stream == NULL) return ERR_INVALID_HANDLE;
    buffer = find_buffer(stream, bufferHandle);
    if (buffer == NULL) return ERR_INVALID_PARAMETER;
    if (type != NULL) *type = command == 0 ? 8 : 9;
    if (command == 0) return copy_value((uint64_t)(uintptr_t)buffer->base, value, size);
    if (command == 9) return copy_value(buffer->filled, value, size);
    return ERR_INVALID_PARAMETER;
}

/* The new buffer event: its handle is the stream's address plus one. */
int GCRegisterEvent(void *module, int eventType, void **eventHandle)
{
    Stream *stream = find_stream(module);
    if (stream == NULL) return ERR_INVALID_HANDLE;
    if (eventType != 1 || eventHandle == NULL) return ERR_INVALID_PARAMETER;
    if (stream->eventRegistered) return ERR_RESOURCE_IN_USE;
    stream->eventRegistered = 1;
    stream->killed = 0;
    *eventHandle = (char *)stream + 1;
    return 0;
}

int GCUnregisterEvent(void *module, int eventType)
{
    Stream *stream = find_stream(module);
    if (stream == NULL) return ERR_INVALID_HANDLE;
    if (eventType != 1 || !stream->eventRegistered) return ERR_INVALID_PARAMETER;
    stream->eventRegistered = 0;
    return 0;
}

static Stream *find_event(void *eventHandle)
{
    Stream *stream = find_stream((char *)eventHandle - 1);
    return stream != NULL && stream->eventRegistered ? stream : NULL;
}

int EventKill(void *eventHandle)
{
    Stream *stream = find_event(eventHandle);
    if (stream == NULL) return ERR_INVALID_HANDLE;
    pthread_mutex_lock(&lock);
    stream->killed = 1;
    pthread_cond_broadcast(&changed);
    pthread_mutex_unlock(&lock);
    return 0;
}

/* Fills a buffer with frame number frame: each byte from the pixel's position and the frame. */
static void fill_frame(Camera *camera, Buffer *buffer, uint64_t frame)
{
    int bitsPerPixel = strcmp(camera->pixelFormat, "Mono8") == 0 ? 8 : strcmp(camera->pixelFormat, "Mono16") == 0 ? 16 : strcmp(camera->pixelFormat, "Mono12Packed") == 0 ? 12 : 24;
    uint64_t size = (uint64_t)camera->width * camera->height * bitsPerPixel / 8;
    unsigned char *image = buffer->base;
    buffer->filled = size < buffer->size ? size : buffer->size;
    for (uint64_t i = 0; i < buffer->filled; i++) {
        uint64_t pixel = i * 8 / bitsPerPixel;
        image[i] = (unsigned char)(pixel % camera->width + 2 * (pixel / camera->width) + 3 * frame + i * 8 % bitsPerPixel / 8);
    }
}

/* Waits up to timeout milliseconds for a frame; hands on its buffer handle and private data. */
int EventGetData(void *eventHandle, void *data, uint64_t *size, uint64_t timeout)
{
    Stream *stream = find_event(eventHandle);
    struct timespec deadline;
    int result = 0, waited = 0;
    if (stream == NULL) return ERR_INVALID_HANDLE;
    if (data == NULL || size == NULL || *size < 2 * sizeof(void *)) return ERR_INVALID_PARAMETER;
    clock_gettime(CLOCK_REALTIME, &deadline);
    deadline.tv_sec += timeout / 1000;
    deadline.tv_nsec += (long)(timeout % 1000) * 1000000;
    if (deadline.tv_nsec >= 1000000000) {
        deadline.tv_sec++;
        deadline.tv_nsec -= 1000000000;
    }
    pthread_mutex_lock(&lock);
    for (;;) {
        if (stream->killed) {
            stream->killed = 0;
            result = ERR_ABORT;
            break;
        }
        if (stream->acquiring && stream->remaining > 0 && stream->queueCount > 0) {
            Buffer *buffer = &stream->buffers[stream->queue[stream->queueHead]];
            stream->queueHead = (stream->queueHead + 1) % MAX_BUFFERS;
            stream->queueCount--;
            buffer->queued = 0;
            fill_frame((Camera *)((char *)stream - offsetof(Camera, stream)), buffer, stream->delivered++);
            if (stream->remaining != UINT64_MAX) stream->remaining--;
            ((void **)data)[0] = buffer;
            ((void **)data)[1] = buffer->privateData;
            *size = 2 * sizeof(void *);
            break;
        }
        if (stream->acquiring && stream->remaining > 0 && !waited) stream->lost++;
        waited = 1;
        if (timeout == UINT64_MAX) {
            pthread_cond_wait(&changed, &lock);
        } else if (pthread_cond_timedwait(&changed, &lock, &deadline) == ETIMEDOUT) {
            result = ERR_TIMEOUT;
            break;
        }
    }
    pthread_mutex_unlock(&lock);
    return result;
}

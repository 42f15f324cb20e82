/*
 * Stand-in for the Windows user32.dll, built into libuser32.so by user32.targets.
 * Only SendMessage and SetParent, as declared in src/ReportManager40/PmReportManager.cs.
 * Both go to Mono's own window driver, System.Windows.Forms.XplatUI, through the Mono
 * embedding API of the running process. On the window's own thread a message reaches its
 * WndProc (and from there an overridden DefWndProc) synchronously and its result is returned,
 * as with the Windows SendMessage; from another thread Mono's driver queues it to the window's
 * thread and 0 is returned at once.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdint.h>

typedef void *(*image_loaded_fn)(const char *name);
typedef void *(*class_from_name_fn)(void *image, const char *name_space, const char *name);
typedef void *(*method_from_name_fn)(void *klass, const char *name, int param_count);
typedef void *(*runtime_invoke_fn)(void *method, void *obj, void **params, void **exc);
typedef void *(*object_unbox_fn)(void *obj);

static runtime_invoke_fn runtime_invoke;
static object_unbox_fn object_unbox;

/* XplatUI.<name> with param_count parameters, or 0 when System.Windows.Forms is not loaded. */
static void *xplatui_method(const char *name, int param_count)
{
    image_loaded_fn image_loaded = (image_loaded_fn)dlsym(RTLD_DEFAULT, "mono_image_loaded");
    class_from_name_fn class_from_name = (class_from_name_fn)dlsym(RTLD_DEFAULT, "mono_class_from_name");
    method_from_name_fn method_from_name = (method_from_name_fn)dlsym(RTLD_DEFAULT, "mono_class_get_method_from_name");
    void *image, *klass;

    runtime_invoke = (runtime_invoke_fn)dlsym(RTLD_DEFAULT, "mono_runtime_invoke");
    object_unbox = (object_unbox_fn)dlsym(RTLD_DEFAULT, "mono_object_unbox");
    if (!image_loaded || !class_from_name || !method_from_name || !runtime_invoke || !object_unbox)
        return 0;
    image = image_loaded("System.Windows.Forms");
    if (!image)
        return 0;
    klass = class_from_name(image, "System.Windows.Forms", "XplatUI");
    return klass ? method_from_name(klass, name, param_count) : 0;
}

/* Calls method with params; the IntPtr it returns, or 0 when it threw. */
static intptr_t invoke_intptr(void *method, void **params)
{
    void *exc = 0;
    void *ret = runtime_invoke(method, 0, params, &exc);
    if (exc || !ret)
        return 0;
    return *(intptr_t *)object_unbox(ret);
}

/* XplatUI.SendMessage(IntPtr hwnd, Msg message, IntPtr wParam, IntPtr lParam) */
int SendMessage(void *hWnd, int32_t Msg, int64_t wParam, int64_t lParam)
{
    static void *method;
    intptr_t w = (intptr_t)wParam, l = (intptr_t)lParam;
    void *params[4] = { &hWnd, &Msg, &w, &l };

    if (!method)
        method = xplatui_method("SendMessage", 4);
    return method ? (int)invoke_intptr(method, params) : 0;
}

/* XplatUI.SetParent(IntPtr handle, IntPtr parent) */
int64_t SetParent(void *hWndChild, void *hWndNewParent)
{
    static void *method;
    void *params[2] = { &hWndChild, &hWndNewParent };

    if (!method)
        method = xplatui_method("SetParent", 2);
    return method ? (int64_t)invoke_intptr(method, params) : 0;
}

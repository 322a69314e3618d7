/* Stand-in for the two Windows calls the app makes: kernel32's SetThreadExecutionState and
 * user32's keybd_event. Mapped in by the <dllmap> entries of src/App.config. */
#include <stdint.h>

#define ES_CONTINUOUS 0x80000000u

static uint32_t execution_state = ES_CONTINUOUS;

/* A call with ES_CONTINUOUS replaces the state that lasts; every call returns the state before
 * it, so a call with 0 only reads it. */
uint32_t SetThreadExecutionState(uint32_t flags)
{
    uint32_t previous = execution_state;
    if (flags & ES_CONTINUOUS)
        execution_state = flags;
    return previous;
}

/* There is no Windows keyboard here: the synthesized keystroke goes nowhere. */
void keybd_event(uint8_t vk, uint8_t scan, uint32_t flags, uintptr_t extra)
{
}

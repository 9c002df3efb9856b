#!/usr/bin/env python3
"""Writes the .resx beside each CfmUI class that reads a ComponentResourceManager.

The layout is read from the InitializeComponent code: which control each one is added to
(Controls.Add, table cells), what the code itself sets (Dock, Size, Text...), and what the base
class already places. Every control named gets a Location and Size inside its parent with no
overlap (or a Dock that gives it one), Text where it shows text (plain words from its name),
ImageList streams and list items where the code reads them.

The view .resx files are this script's output: a layout fix goes into the script, then rerun it.
Run from the repository root: python3 tools/make_resx.py [--check]  (--check only reports
controls that leave their parent or overlap a sibling).
"""
import base64
import math
import os
import re
import struct
import sys
from xml.sax.saxutils import escape

SRC = os.path.join('CfmUI', 'src')
GAP, PAD = 6, 8

# ---------------------------------------------------------------- reading the code

def read(path):
    with open(path, encoding='utf-8-sig', errors='replace') as f:
        return f.read()

FILES = {}
for d, _, fs in os.walk(SRC):
    for f in fs:
        if f.endswith('.cs'):
            FILES[os.path.join(d, f)] = read(os.path.join(d, f))

def method_body(text, name='InitializeComponent'):
    m = re.search(r'void\s+' + name + r'\s*\([^)]*\)\s*\{', text)
    if not m:
        return ''
    i, depth = m.end(), 1
    while depth and i < len(text):
        depth += {'{': 1, '}': -1}.get(text[i], 0)
        i += 1
    return text[m.end():i - 1]

def strip_comments(t):
    return re.sub(r'//[^\n]*', '', re.sub(r'/\*.*?\*/', '', t, flags=re.S))

def class_files(cls):
    return [p for p, t in FILES.items() if re.search(r'\bclass\s+' + cls + r'\b', t)]

def base_of(cls):
    for p in class_files(cls):
        m = re.search(r'\bclass\s+' + cls + r'\s*:\s*([\w.]+)', FILES[p])
        if m:
            return m.group(1).split('.')[-1]
    return None

R = r'(?<![\w.])(?:this\.)?'          # the designer code writes "this." mostly, not always
ID = r'(\w+)'

class Ctl:
    def __init__(self, name):
        self.name, self.type, self.order = name, '', 10 ** 6
        self.parent, self.children, self.cell, self.span = None, [], None, (1, 1)
        self.code, self.key, self.created = {}, None, False
        self.items, self.images = [], 0
        self.inherited = False
        self.dock = None
        self.box = None          # (x, y, w, h) in the parent's client area
        self.emit = {}

def parse(body):
    """Controls of one InitializeComponent body, by name; '$this' is the class itself."""
    body = strip_comments(body)
    ctl = {}
    def get(n):
        n = '$this' if n in ('', 'this') else n
        if n not in ctl:
            ctl[n] = Ctl(n)
        return ctl[n]
    get('$this')
    for i, m in enumerate(re.finditer(R + ID + r'\s*=\s*new\s+(?:global::)?([\w.]+)\s*\(', body)):
        if m.group(1) in ('resources', 'components'):
            continue
        c = get(m.group(1)); c.type = m.group(2).split('.')[-1]; c.order = i; c.created = True
    for m in re.finditer(r'resources\.ApplyResources\(\s*(?:this\.)?(\w*)\s*,\s*"([^"]+)"', body):
        get(m.group(1)).key = m.group(2)
    for m in re.finditer(r'(?:this\.)?([\w.]*?)\.?Controls\.Add\(\s*' + R + ID + r'\s*(?:,\s*(\d+)\s*,\s*(\d+))?\s*\)', body):
        p, c = m.group(1), get(m.group(2))
        p = p[5:] if p.startswith('this.') else p
        if p.startswith('this'):
            p = p[4:].lstrip('.')
        c.parent = p or '$this'
        c.addidx = m.start()
        if m.group(3):
            c.cell = (int(m.group(3)), int(m.group(4)))
    for m in re.finditer(r'(?:this\.)?([\w.]*?)\.?Controls\.AddRange\(\s*new[^{]*\{([^}]*)\}', body):
        p = m.group(1) or '$this'
        for n in re.findall(R + ID, m.group(2)):
            get(n).parent = p
    for m in re.finditer(R + ID + r'\.Set(Column|Row)(Span)?\(\s*' + R + ID + r'\s*,\s*(\d+)\s*\)', body):
        c, v = get(m.group(4)), int(m.group(5))
        if m.group(3):
            c.span = (v, c.span[1]) if m.group(2) == 'Column' else (c.span[0], v)
        else:
            col, row = c.cell or (0, 0)
            c.cell = (v, row) if m.group(2) == 'Column' else (col, v)
    for m in re.finditer(R + ID + r'\.(\w+)\s*=\s*([^;]+);', body):
        if m.group(1) in ctl or m.group(1) == 'this':
            get(m.group(1)).code[m.group(2)] = m.group(3).strip()
    for m in re.finditer(r'(?<![\w.])(?:this\.)?(Size|ClientSize|Text|Dock)\s*=\s*([^;]+);', body):
        get('$this').code[m.group(1)] = m.group(2).strip()
    for m in re.finditer(r'resources\.GetString\("([^"]+)\.Items(\d*)"\)', body):
        get(m.group(1)).items.append('Items' + m.group(2))
    for m in re.finditer(R + ID + r'\.Images\.SetKeyName\(\s*(\d+)', body):
        c = get(m.group(1)); c.images = max(c.images, int(m.group(2)) + 1)
    for m in re.finditer(r'resources\.GetObject\("(\w+)\.ImageStream"\)', body):
        c = get(m.group(1)); c.type = 'ImageList'; c.images = max(c.images, 1); c.key = c.key or c.name
    for m in re.finditer(R + ID + r'\.Columns\.AddRange\(\s*new[^{]*\{([^}]*)\}', body):
        for n in re.findall(R + ID, m.group(2)):
            get(n).parent = m.group(1); get(n).type = get(n).type or 'ColumnHeader'
    return ctl

def size_of(raw):
    m = re.search(r'Size\(\s*(\d+)\s*,\s*(\d+)\s*\)', raw or '')
    return (int(m.group(1)), int(m.group(2))) if m else None

def point_of(raw):
    m = re.search(r'Point\(\s*(-?\d+)\s*,\s*(-?\d+)\s*\)', raw or '')
    return (int(m.group(1)), int(m.group(2))) if m else None

# ---------------------------------------------------------------- what kind of control

PAGES = ('MultiPanePage', 'TabPage')
def kind(c):
    t, n = c.type, c.name.lower()
    if c.name == '$this':
        return 'root'
    if t == 'ImageList' or c.images:
        return 'imagelist'
    if t == 'ColumnHeader' or n.startswith('columnheader') or (n.startswith('column') and not t):
        return 'column'
    if getattr(c, 'orphan', False) or t in ('Component', 'Timer', 'ToolTip', 'Container', 'ErrorProvider', 'BackgroundWorker', 'PrintDocument', 'SoundPlayer'):
        return 'component'
    if t == 'TableLayoutPanel' or (not t and n.startswith('tablelayout')):
        return 'table'
    if t == 'SplitContainer':
        return 'split'
    if t in ('MultiPaneControl', 'TabControl', 'CfmTabControlWithSnapshot') or n.startswith('multipanecontrol'):
        return 'pages'
    if t in PAGES or n.startswith('multipanepage') or (not t and n.startswith('panelbtn')):
        return 'page'
    if t == 'CfmVerticalLabel' or n in ('leftaxis', 'rightaxis') or t in ('CfmSideBar', 'CfmScrollBarV', 'CfmLeftSideBarImpedanceArea'):
        return 'vstrip'
    if t in ('CfmMarkersBar', 'CfmMarkersBarBottom', 'CfmTimeBarTop', 'CfmTimeBarBottom', 'CfmEegNavigationBar', 'CfmHScrollBar', 'ColorSlider', 'TrackBar'):
        return 'hstrip'
    if not t and re.match(r'(panel|groupbox|grouper|contentpanel|buttonspanel|graphplaceholder)', n) or n.endswith('panel'):
        return 'panel'
    if t in ('CheckBox', 'RadioButton'):
        return 'check'
    if MENU.get(id(c)):
        return 'vstrip'
    if re.search(r'Label$', t) or (not t and re.match(r'(label|lbl|headerlabel)', n)):
        return 'label'
    if 'Button' in t or re.search(r'(Led|Indicator)$', t) or t == 'VistaButton' or (not t and re.match(r'(button|btn|okorcancel)', n)):
        return 'button'
    if multiline(c):
        return 'big'
    if t in ('TextBox', 'CfmTextBox', 'CfmTextBoxDateTime', 'ComboBox', 'NumericUpDown', 'DateTimePicker', 'MaskedTextBox'):
        return 'input'
    if t in ('PictureBox', 'PictureBoxControl'):
        return 'picture'
    if t in ('ProgressBar', 'WaitingBar'):
        return 'progress'
    if t in ('Panel', 'PanelEx', 'GroupBox', 'Grouper', 'FlowLayoutPanel') or (not t and re.match(r'(panel|groupbox|grouper|contentpanel|buttonspanel|graphplaceholder)', n)):
        return 'panel'
    return 'big'

def multiline(c):
    """A text box that shows a whole file (the log viewer) scrolls over several lines."""
    return c.type in ('TextBox', 'CfmTextBox') and c.name.endswith('Log')

MENU = {}           # panels that hold only a column of menu buttons
FLOW_CAP = {'CfmLeftSideBarImpedanceArea': 230}
# the location editors share their page with the locations list and its buttons: they wrap narrower
EDITORS = ('CfmLocationEditorWithDescriptions', 'CfmLocationEditorDefault', 'CfmLocationEditorUSB',
           'CfmLocationEditorServer', 'CfmLocationEditorNetworkShare', 'CfmLocationEditorArchive')
FLOW_CAP.update((e, 420) for e in EDITORS)
HOSTS = {'panelEditPlaceholder': EDITORS}      # an empty panel the code fills with one of these
COLUMN_PANELS = ('panelActionButtons',)        # buttons stacked in a column beside the list
# .resx files edited by hand: not rewritten (the message form lays itself out from the designer's
# places: its hidden placeholder label, where it paints the text, above the buttons, the icon beside it)
HAND_EDITED = ('CfmDetailsFormTools', 'CfmMessageFormTemplate')
CAP = [700]

# messages whose words no file holds: handed in, a failure's reason, a date or zone written out, a caption and its value
MESSAGE = r'\bmsg\b|Reason\b|ToLong\w*String|DisplayName|\.Text\s*\+'
RESOURCES = dict(re.findall(r'<data name="(\w+)"[^>]*>\s*<value>([^<]*)', read(os.path.join(SRC, 'Properties', 'Resources.resx'))))
SMALL = ('label', 'button', 'check', 'input', 'picture', 'progress')
SHOWS_TEXT = ('label', 'button', 'check', 'root')

def natural_leaf(c, text):
    k, t, n = kind(c), c.type, c.name.lower()
    chars = len(text or '')
    if k == 'label':
        if n.endswith('summary'):       # lines set at run time (the recovery offer's session)
            return (360, 96)
        chars = max(chars, getattr(c, 'said', 0))
        if chars > 44:
            return (360, 22 * math.ceil(chars * 8 / 350.0))
        return (max(60, 8 * chars + 12), 24)
    if k == 'button':
        if t in ('CfmStatusLed', 'CfmImpedanceIndicator', 'CfmNavigationButton', 'CfmNavigationButtonCheck') or 'led' in n:
            return (48, 40)
        if t == 'CfmRecordingWizardButton':
            return (190, 56)
        if t in ('CfmMaintanceUIRadioButton', 'CfmMaintenanceUIButtonToMonitor'):
            return (170, 48)
        if t == 'CfmStandardMarkerButton' or t == 'EditVistaButton':
            return (150, 48)
        # a side bar stacks its buttons top-down and wraps what doesn't fit into a column outside it
        return (min(240, max(110, 9 * chars + 24)), 32 if getattr(c, 'in_side_bar', False) else 40)
    if k == 'check':
        return (min(400, 8 * chars + 32), 24)
    if k == 'input':
        return (90, 26) if t == 'NumericUpDown' else (200, 26)
    if k == 'picture':
        return (48, 48)
    if k == 'progress':
        return (300, 22)
    if k == 'vstrip':
        return (60, 200) if 'Side' in t else (28, 160) if t == 'CfmVerticalLabel' else (24, 200)
    if k == 'hstrip':
        return (600, 30)
    if t in ('OnscreenKeyboard', 'CfmKeyboard'):
        return (760, 260)
    if t in ('DatePicker', 'TimePicker'):
        return (320, 220)
    if t in ('ListBox', 'ListView', 'TreeView', 'CheckedListBox', 'CfmListView', 'DragNDropListView', 'DataGridView', 'WebBrowser'):
        return (420, 200)
    if 'Graph' in t:
        return (600, 180)
    for bar in ('StatusBar', 'TaskBar', 'NavigationBar'):      # filled with that bar at run time
        if bar + 'Placeholder' in c.name and 'Cfm' + bar in NATURAL:
            return NATURAL['Cfm' + bar]
    if c.name in HOSTS and any(e in NATURAL for e in HOSTS[c.name]):
        return tuple(max(NATURAL[e][i] for e in HOSTS[c.name] if e in NATURAL) for i in (0, 1))
    if k == 'panel':
        return (200, 60)
    b = t
    while b:
        if b in NATURAL:
            return NATURAL[b]
        b = base_of(b)
    return (400, 160)

# ---------------------------------------------------------------- plain words

UPPER = {'bpc', 'ibi', 'nsz', 'usb', 'id', 'edf', 'csv', 'xml', 'eeg', 'cfm', 'ok', 'ip', 'ui', 'pdf', 'hq', 'ms', 'cd', 'dpi'}
PREFIX = (r'^(cfm)?(label|lbl|button|btn|checkbox|chk|radiobutton|radio|rb|groupbox|grouper|tabbutton|tabpage|tab|page|'
          r'panel|textbox|txt|combobox|cmb|picturebox|editbutton|edit|details?form|columnheader|column)(?-i:(?=[A-Z0-9]|aEEG|$))')

def words(name):
    n = re.sub(PREFIX, '', name, flags=re.I) or name
    n = re.sub(r'(?<=[a-z0-9])(Button|Btn|Label|Lbl|CheckBox|TextBox|Panel|Box)$', '', n) or n
    parts = re.findall(r'RecogniZe|aEEG|[A-Z]{2,}(?=[A-Z][a-z]|\d|\b|_)|[A-Z]?[a-z]+|[A-Z]+|\d+', n)
    out = [p if p in ('RecogniZe', 'aEEG') else p.upper() if p.lower() in UPPER else p.lower() for p in parts]
    if not out:
        return name
    if all(p.isdigit() for p in out):
        out.insert(0, 'Column' if name.lower().startswith('column') else words(re.sub(r'\d+$', '', name)))
    s = ' '.join(out)
    return s if s.startswith('aEEG') else s[0].upper() + s[1:]

# names whose words read oddly: plain words from what their callers do with them
TEXTS = {'groupBoxEnableAlertsDisable': 'Disable alerts button', 'checkBoxEnableAlertsDisable': 'Allow disabling alerts'}

GENERIC = re.compile(r'^(label|cfmDetailsFormLabel|groupBox|grouper|radioButton|checkBox|button|tabPage|pictureBox)\d*$')

def class_words(cls):
    n = re.sub(r'^Cfm(PopupTab|RecordingTab|FirmwareUpdateTab|SessionFilterTab|ReportTab|DetailsForm|Maintenance|Maintance|KeyGenerator|MessageForm|LocationEditor)?', '', cls)
    return words(n) if n else words(cls)

def text_for(cls, ctl, c):
    """Plain words from the control's name; a numbered name borrows those of its neighbour."""
    if c.name == '$this':
        return class_words(cls)
    if c.name == 'headerLabel':
        return class_words(cls)
    if c.name == 'okOrCancelButton':
        # the base's button cancels the wizard unless the step or a base between gives it its own job
        # (an override that hands the click on to the base, or cancels itself, still cancels)
        b = cls
        while b and b != 'CfmBaseTab':
            body = ''.join(method_body(FILES[p], 'OkOrCancelButton_Click') for p in class_files(b))
            if body:
                return 'Cancel' if re.search(r'base\.OkOrCancelButton_Click|FireCancelClick', body) else 'OK'
            b = base_of(b)
        return 'Cancel'
    if c.name in TEXTS:
        return TEXTS[c.name]
    if kind(c) == 'button' and re.search(r'Page(Accept|Cancel)$', c.name):
        return re.search(r'(Accept|Cancel)$', c.name).group(1)       # a page's own accept and cancel
    m = re.match(r'btn(\w+?)(\d+)$', c.name)
    page = ctl.get('panel' + c.name)
    if m and page:
        # a tab button is named after its page: the caption, the tab buttons on it, or what it holds
        cap = page.code.get('CaptionText', '').strip('"')
        if cap and not cap.startswith('Panel'):
            return cap
        inner = [x.name for x in ctl.values() if x.parent == page.name and re.match(r'btn[A-Z]\w*?\d+$', x.name)]
        if inner:
            return words(re.match(r'btn(\w+?)\d+$', inner[0]).group(1))
        held = sorted((x for x in ctl.values() if x.parent == page.name), key=lambda x: (kind(x) in ('table', 'panel'), kind(x) in SMALL, x.order))
        named = [words(x.name).split() for x in held if kind(x) in ('button', 'check') and not GENERIC.match(x.name)]
        n = shared_start(named)
        if n >= 2:
            return ' '.join(named[0][:n])      # what the page's buttons share: the page's name
        if held:
            return words(held[0].name)
    if GENERIC.match(c.name) and not GENERIC.match(c.key or c.name):
        return words(c.key)             # a numbered variable applied under a name (label3 as labelAge)
    if GENERIC.match(c.name):
        sibs = sorted((s for s in ctl.values() if s.parent == c.parent and s is not c and not GENERIC.match(s.name)
                       and kind(s) not in ('label', 'component', 'imagelist', 'column')), key=lambda s: s.order)
        sibs = [s for s in sibs if (kind(s) in ('input', 'check', 'button', 'progress') or multiline(s)) and not re.search(r'\d$', s.name)]
        after = [s for s in sibs if s.order > c.order] or sibs
        if kind(c) == 'label' and c.cell and ctl.get(c.parent) and kind(ctl[c.parent]) == 'table':
            # in a table a label names the control in the next cell of its row (else the one before it)
            col, row = c.cell
            row_kids = [s for s in ctl.values() if s.parent == c.parent and s.cell and s.cell[1] == row]
            named = sorted((s for s in row_kids if kind(s) != 'label' and s.cell[0] > col), key=lambda s: s.cell[0]) or \
                sorted((s for s in row_kids if kind(s) != 'label' and s.cell[0] < col), key=lambda s: -s.cell[0])
            bound = max([s.cell[0] for s in row_kids if kind(s) != 'label' and s.cell[0] < col] + [-1])
            if named and named[0].cell[0] > col and any(kind(s) == 'label' and bound < s.cell[0] < col for s in row_kids):
                return ''                      # a second label before the same control: a hint, no name
            if named and named[0].cell[0] < col and any(kind(s) == 'label' and s.cell[0] < named[0].cell[0] and not any(
                    kind(x) != 'label' and s.cell[0] < x.cell[0] < named[0].cell[0] for x in row_kids) for s in row_kids):
                return ''                      # a label after a control named before it: a hint, no name
            run = []                           # boxes side by side after it, no label between them: it names them all
            for s in sorted((s for s in row_kids if s.cell[0] > col), key=lambda s: s.cell[0]):
                if kind(s) != 'input' and (run or kind(s) != 'label'):
                    break
                run += [s] if kind(s) == 'input' else []
            if len(run) > 1:
                return ' / '.join([words(run[0].name)] + [words(s.name)[0].lower() + words(s.name)[1:] for s in run[1:]])
            if named:
                n = words(named[0].name)
                return n.rsplit(' ', 1)[0] if 'Radio' in named[0].type and ' ' in n else n
        # a label made and added right after a box, and made before no other box, names that box
        near = [sorted((s for s in ctl.values() if s.parent == c.parent and kind(s) not in ('component', 'imagelist', 'column')),
                       key=key) for key in (lambda s: s.order, lambda s: getattr(s, 'addidx', -1))]
        prev = [n[n.index(c) - 1] for n in near if n.index(c) > 0]
        made = near[0][near[0].index(c) + 1:]
        if kind(c) == 'label' and len(prev) == 2 and prev[0] is prev[1] and kind(prev[0]) == 'input' and \
                (not made or kind(made[0]) not in ('input', 'check')):
            return words(prev[0].name)
        if kind(c) == 'label' and after:
            return words(after[0].name)
        kids = [s for s in ctl.values() if s.parent == c.name and not GENERIC.match(s.name) and kind(s) not in ('table', 'panel')]
        if kids:
            return words(sorted(kids, key=lambda s: s.order)[0].name)
        if kind(c) == 'label':
            # no box to name: in a table, what the named controls of its row (else its column) share;
            # elsewhere the named control added before it (or after it, unless a label after that one names it)
            values = lambda f: [s for s in ctl.values() if s.parent == c.parent and s is not c and not GENERIC.match(s.name)
                                and s.cell and f(s) and kind(s) not in ('table', 'panel', 'component', 'imagelist', 'column')]
            if c.cell and ctl.get(c.parent) and kind(ctl[c.parent]) == 'table':
                for group in (values(lambda s: s.cell[1] == c.cell[1]), values(lambda s: s.cell[0] == c.cell[0])):
                    shared = [w for w in words(group[0].name).split() if all(w.lower() in words(s.name).lower().split() for s in group)] if group else []
                    if len(group) == 1 or shared:
                        return words(group[0].name) if len(group) == 1 else shared[-1][0].upper() + shared[-1][1:]
            added = sorted((s for s in ctl.values() if s.parent == c.parent and hasattr(s, 'addidx')), key=lambda s: s.addidx)
            i = added.index(c) if c in added else -1
            near = [s for s in added[i - 1:i] + added[i + 1:i + 2] if i >= 0 and not GENERIC.match(s.name) and not re.search(r'\d$', s.name)
                    and kind(s) not in ('table', 'panel', 'picture', 'component', 'imagelist', 'column')
                    and not (s in added[i + 1:i + 2] and any(GENERIC.match(x.name) and kind(x) == 'label' for x in added[i + 2:i + 3]))]
            if near:
                return words(near[0].name)
        return class_words(cls)
    w = words(c.name).split()
    if kind(c) in ('button', 'check'):
        # three or more buttons whose names start alike (the page's name) read by what differs
        n = shared_start([words(s.name).split() for s in ctl.values() if s.parent == c.parent and kind(s) == kind(c) and not GENERIC.match(s.name)])
        if n >= 2 and not all(x.isdigit() for x in w[n:]):
            w = w[n:]
    w = ' '.join(w)
    return w if w.startswith('aEEG') else w[0].upper() + w[1:]

def shared_start(names):
    """How many leading words three or more names (word lists) share, each keeping one of its own."""
    n = 0
    while len(names) >= 3 and all(len(x) > n + 1 and x[n].lower() == names[0][n].lower() for x in names):
        n += 1
    return n

# ---------------------------------------------------------------- laying out

def children(ctl, name):
    return sorted((c for c in ctl.values() if c.parent == name and kind(c) not in ('component', 'imagelist', 'column')),
                  key=lambda c: (not c.inherited, c.order))

def pad_of(c):
    k = kind(c)
    if c.type in ('GroupBox', 'Grouper'):
        return (PAD, 24, PAD, PAD)
    if k in ('page', 'panel', 'root'):
        return (PAD, PAD, PAD, PAD)
    return (0, 0, 0, 0)

def natural(ctl, c, texts):
    """Bottom-up size a control wants."""
    if c.inherited and c.box:
        return c.box[2], c.box[3]
    kids = children(ctl, c.name)
    k = kind(c)
    if not kids:
        return natural_leaf(c, texts.get(c.name))
    sizes = [natural(ctl, ch, texts) for ch in kids]
    if k == 'pages':
        w, h = max(s[0] for s in sizes), max(s[1] for s in sizes)
        return (w + 8, h + (30 if c.type == 'TabControl' else 4))
    if k == 'table':
        cols, rows = table_shape(kids)
        cw, rh = track_sizes(kids, dict((ch.name, s) for ch, s in zip(kids, sizes)), cols, rows)
        return (sum(cw), sum(rh))
    l, t, r, b = pad_of(c)
    if k == 'vstrip':                     # a side bar stacks what it holds
        return (max(s[0] for s in sizes) + l + r, sum(s[1] + GAP for s in sizes) + t + b)
    if k == 'hstrip':
        return (sum(s[0] + GAP for s in sizes) + l + r, max(s[1] for s in sizes) + t + b)
    strips_w = sum(s[0] for ch, s in zip(kids, sizes) if kind(ch) == 'vstrip')
    strips_h = sum(s[1] for ch, s in zip(kids, sizes) if kind(ch) == 'hstrip')
    small = [s for ch, s in zip(kids, sizes) if kind(ch) in SMALL]
    big = [s for ch, s in zip(kids, sizes) if kind(ch) not in SMALL + ('vstrip', 'hstrip')]
    small = [(min(s[0], CAP[0]), s[1]) for s in small]
    width = max([s[0] for s in small + big] + [min(CAP[0], sum(s[0] + GAP for s in small))])
    rows_h = flow_height(small, width, kept([ch for ch in kids if kind(ch) in SMALL]))
    big_h = sum(s[1] + GAP for s in big)
    return (strips_w + width + l + r, strips_h + rows_h + big_h + t + b)

def flow(sizes, width, keep=()):
    """Row-major placement at a given width: [(x, y)] and the height used. A control kept with the
    next one (a label before its box) goes to the next row with it."""
    x = y = rowh = 0
    pos = []
    for i, (w, h) in enumerate(sizes):
        if x and (x + w > width or i in keep and i + 1 < len(sizes) and x + w + GAP + sizes[i + 1][0] > width):
            x, y, rowh = 0, y + rowh + GAP, 0
        pos.append((x, y))
        x += w + GAP
        rowh = max(rowh, h)
    return pos, (y + rowh + GAP if sizes else 0)

def flow_height(sizes, width, keep=()):
    return flow(sizes, width, keep)[1]

def kept(chs):
    """Labels that stand right before a box or check box."""
    return [i for i in range(len(chs) - 1) if kind(chs[i]) == 'label' and kind(chs[i + 1]) in ('input', 'check')]

def table_shape(kids):
    """Cells of a table's controls. A control put on a taken cell goes on to the next free cell to
    the right (its column span cut at the table's edge), as the .NET table does."""
    taken = set()
    for ch in kids:
        if ch.cell is None:
            ch.cell = (0, 0)
    ncols = max(ch.cell[0] + ch.span[0] for ch in kids)
    def cells(col, row, span):
        return [(col + dc, row + dr) for dc in range(span[0]) for dr in range(span[1])]
    for ch in kids:
        col, row = ch.cell
        while any(x in taken for x in cells(col, row, (1, ch.span[1]))):
            col += 1                          # the next free cell to the right, then below
            if col >= ncols:
                col, row = 0, row + 1
        ch.span = (min(ch.span[0], ncols - col), ch.span[1])
        ch.cell = (col, row)
        taken.update(cells(col, row, ch.span))
    cols = max(ch.cell[0] + ch.span[0] for ch in kids)
    rows = max(ch.cell[1] + ch.span[1] for ch in kids)
    return cols, rows

def place(ctl, c, w, h, texts):
    """Top-down: lay out c's children inside its client size w x h."""
    kids = children(ctl, c.name)
    k = kind(c)
    if k == 'split':                          # each pane holds one control, docked Fill
        for pane in ('Panel1', 'Panel2'):
            for ch in children(ctl, c.name + '.' + pane):
                ch.box = (0, 0, w, max(natural(ctl, ch, texts)[1], 40))
                place(ctl, ch, ch.box[2], ch.box[3], texts)
        return
    if not kids:
        return
    fresh = [ch for ch in kids if not ch.inherited]
    if k == 'pages':
        for ch in kids:
            if ch.inherited:
                place(ctl, ch, ch.box[2], ch.box[3], texts)
                continue
            if c.type == 'TabControl':
                ch.box = (4, 26, w - 8, h - 30)
            else:
                ch.dock, ch.box = 'Fill', (0, 0, w, h)
            place(ctl, ch, ch.box[2], ch.box[3], texts)
        return
    if k == 'table':
        cols, rows = table_shape(kids)
        nat = {ch.name: natural(ctl, ch, texts) for ch in kids}
        cw, rh = track_sizes(kids, nat, cols, rows)
        grow_c, grow_r = set(), set()
        for ch in kids:
            # a track stretches when it holds something big; bars and buttons keep their size
            col, row = ch.cell
            big = kind(ch) not in SMALL + ('hstrip', 'vstrip')
            if big and ch.span[0] == 1 and nat[ch.name][0] > 300:
                grow_c.add(col)
            if big and ch.span[1] == 1 and nat[ch.name][1] > 150:
                grow_r.add(row)
        grow_c = grow_c or set(range(cols))      # nothing to stretch: every track shares the room
        grow_r = grow_r or set(range(rows))
        c.styles = (style_list(cw, grow_c, w), style_list(rh, grow_r, h))
        cw = resolve(cw, grow_c, w)
        rh = resolve(rh, grow_r, h)
        for ch in kids:
            col, row = ch.cell
            cx, cy = sum(cw[:col]), sum(rh[:row])
            ww, hh = sum(cw[col:col + ch.span[0]]), sum(rh[row:row + ch.span[1]])
            ch.dock = 'Fill'
            ch.box = (cx + 3, cy + 3, max(ww - GAP, 4), max(hh - GAP, 4))
            place(ctl, ch, ch.box[2], ch.box[3], texts)
        c.tablenames = [(ch.name, ch.cell, ch.span) for ch in kids]
        return
    l, t, r, b = pad_of(c)
    x0, y0, x1, y1 = 0, 0, w, h
    # strips dock to the edges first
    for ch in fresh:
        kk = kind(ch)
        if kk not in ('vstrip', 'hstrip'):
            continue
        nw, nh = natural(ctl, ch, texts)
        n = ch.name.lower()
        if kk == 'vstrip':
            ch.dock = 'Right' if 'right' in n else 'Left'
            ch.box = (x1 - nw, y0, nw, y1 - y0) if ch.dock == 'Right' else (x0, y0, nw, y1 - y0)
            x0, x1 = (x0, x1 - nw) if ch.dock == 'Right' else (x0 + nw, x1)
        else:
            ch.dock = 'Bottom' if 'bottom' in n else 'Top'
            ch.box = (x0, y1 - nh, x1 - x0, nh) if ch.dock == 'Bottom' else (x0, y0, x1 - x0, nh)
            y0, y1 = (y0, y1 - nh) if ch.dock == 'Bottom' else (y0 + nh, y1)
        place(ctl, ch, ch.box[2], ch.box[3], texts)
    rest = [ch for ch in fresh if ch.dock is None]
    small = [ch for ch in rest if kind(ch) in SMALL or holds_one_small(ctl, ch)]
    big = [ch for ch in rest if ch not in small]
    # what the base class already put here stays; new controls go below it
    taken = [ch.box for ch in kids if ch.inherited and ch.box]
    taken = [bx for bx in taken if not ch_docked_fill(bx, w, h)]
    top = y0 + t
    if taken:
        above = min(bx[1] for bx in taken) - GAP - top
        below = y1 - b - max(bx[1] + bx[3] for bx in taken) - GAP
        if above >= below and above >= 40:
            y1 = min(bx[1] for bx in taken) - GAP + b
        else:
            top = max(bx[1] + bx[3] for bx in taken) + GAP
    if not small and len(big) == 1 and not taken:
        ch = big[0]
        # a docked parent lays out its children from the last added; Fill must come last of all
        docked = [x for x in fresh if x.dock in ('Left', 'Right', 'Top', 'Bottom')]
        fill_ok = all(getattr(ch, 'addidx', 0) < getattr(x, 'addidx', 0) for x in docked)
        ch.dock, ch.box = ('Fill' if fill_ok else None), (x0, y0, x1 - x0, y1 - y0)
        place(ctl, ch, ch.box[2], ch.box[3], texts)
        return
    inner_w = max(40, x1 - x0 - l - r)
    sizes = [natural(ctl, ch, texts) for ch in small]
    sizes = [(min(s[0], inner_w), s[1]) for s in sizes]
    pos, used = flow(sizes, inner_w, kept(small))
    for ch, (px, py), s in zip(small, pos, sizes):
        ch.box = (x0 + l + px, top + py, s[0], s[1])
    y = top + used
    avail = y1 - b - y
    nats = [natural(ctl, ch, texts) for ch in big]
    need = sum(s[1] + GAP for s in nats)
    for ch, s in zip(big, nats):
        # the big controls share the height left below the small ones, in proportion to what
        # they want; where even the least does not fit, the container scrolls
        share = int(s[1] * max(avail, 0) / float(need)) - GAP if need else s[1]
        hh = max(MIN_BIG if shrinkable(ch) else s[1], share)
        ch.box = (x0 + l, y, inner_w, hh)
        y += hh + GAP
        place(ctl, ch, ch.box[2], ch.box[3], texts)
    for ch in small:
        place(ctl, ch, ch.box[2], ch.box[3], texts)
    stretch(c, big, taken, (x0, y0, x1, y1), w, h, small)
    if (small or big) and (y if big else top + used) > y1 + 1 and scrollable(c):
        c.autoscroll = True
    for ch in kids:
        if ch.inherited and ch.box:
            place(ctl, ch, ch.box[2], ch.box[3], texts)

MIN_BIG = 60

def holds_one_small(ctl, c):
    """A panel that only frames one button or box flows with the small controls."""
    kids = children(ctl, c.name)
    return kind(c) == 'panel' and len(kids) == 1 and kind(kids[0]) in SMALL

def stretch(c, big, taken, edges, w, h, small):
    """The details forms grow their pages at run time: the lowest big control docks Fill inside
    the parent's Padding (the others above it dock Top), so it takes the room the page gains."""
    if not big or taken or edges != (0, 0, w, h) or not (c.key or c.name == '$this') or any(x.dock for x in big):
        return
    big = sorted(big, key=lambda x: x.box[1])
    last, above = big[-1], big[:-1]
    if last.box[1] + last.box[3] > h or any(x.box[1] + x.box[3] > last.box[1] for x in small):
        return
    idx = [getattr(x, 'addidx', None) for x in big]
    # a docked parent lays out from the last added: Top ones added bottom-up, Fill before them all
    if None in idx or idx != sorted(idx, reverse=True):
        return
    if above and any(x.box[1] + x.box[3] > above[0].box[1] for x in small):
        return
    for x in above:
        x.dock = 'Top'
    last.dock = 'Fill'
    top = above[0].box[1] if above else last.box[1]
    c.padding = (last.box[0], max(0, top - caption(c)), w - last.box[0] - last.box[2], h - last.box[1] - last.box[3])

def caption(c):
    """The band a PanelEx (a MultiPanePage) keeps at its top: what docks lays out below it. A
    page the base class creates is a MultiPanePage, with what the base sets."""
    if c.type not in ('PanelEx', 'MultiPanePage', '') or not c.type and kind(c) != 'page':
        return 0
    code = dict(BASE_CTL[0].get(c.name, Ctl(c.name)).code) if not c.type else {}
    code.update(c.code)
    if code.get('Caption') == 'false':
        return 0
    return int(re.findall(r'\d+', code.get('CaptionHeight', '24'))[0])

BASE_CTL = [{}]      # controls of the base classes' InitializeComponent, for the class being laid out

def shrinkable(c):
    """Lists, graphs, page sets and scrolling panels take less height than they want; a group or
    table of buttons does not."""
    return not (kind(c) == 'table' or c.type in ('GroupBox', 'Grouper') or kind(c) == 'panel' and not scrollable(c))

def scrollable(c):
    return c.type in ('Panel', 'PanelEx', 'MultiPanePage', 'TabPage', 'FlowLayoutPanel') or kind(c) in ('root', 'page') or (
        not c.type and kind(c) == 'panel')

def ch_docked_fill(bx, w, h):
    return bx[2] >= w and bx[3] >= h

def style_list(sizes, grow, total):
    fixed = sum(s for i, s in enumerate(sizes) if i not in grow)
    gsum = float(sum(sizes[i] for i in grow)) or 1.0
    out = []
    for i, s in enumerate(sizes):
        out.append('Percent,%s' % fmt(100.0 * s / gsum) if i in grow else 'Absolute,%d' % s)
    return ','.join(out)

def fmt(v):
    return ('%.2f' % v).rstrip('0').rstrip('.')

def resolve(sizes, grow, total):
    """Pixel sizes of the rows (columns) in a table of the given total size."""
    fixed = sum(s for i, s in enumerate(sizes) if i not in grow)
    gsum = float(sum(sizes[i] for i in grow)) or 1.0
    if total < fixed + gsum:
        k = total / float(fixed + gsum)
        out = [int(s * k) for s in sizes]
    else:
        out = [int((total - fixed) * s / gsum) if i in grow else s for i, s in enumerate(sizes)]
    out[-1] += total - sum(out)
    return out

def track_sizes(kids, nat, cols, rows):
    """Natural widths of the columns and heights of the rows; a spanning control widens the last one it spans."""
    # an empty track is as wide (high) as the smallest control, so one moved into it still fits
    cw = [min(nat[ch.name][0] for ch in kids) + GAP] * cols
    rh = [min(nat[ch.name][1] for ch in kids) + GAP] * rows
    for ch in sorted(kids, key=lambda ch: ch.span):
        col, row = ch.cell
        w, h = nat[ch.name][0] + GAP, nat[ch.name][1] + GAP
        cs, rs = ch.span
        have_w, have_h = sum(cw[col:col + cs]), sum(rh[row:row + rs])
        if w > have_w:
            cw[col + cs - 1] += w - have_w
        if h > have_h:
            rh[row + rs - 1] += h - have_h
    return cw, rh

# ---------------------------------------------------------------- the classes and their bases

# the size a view is designed at where its natural size is more than a screen
# the maintenance window opens at its own size on a 1280 wide screen
ROOT_SIZE = {'CfmMainFullFeatureset': (1280, 960), 'CfmMaintanceMain': (1240, 810)}

ASSUMED = {}      # geometry of base classes that no file holds, by class

def targets():
    out = []
    for p, t in sorted(FILES.items()):
        m = re.search(r'ComponentResourceManager\(\s*typeof\(\s*(\w+)\s*\)', t)
        if m:
            out.append((m.group(1), p))
    return out

TARGETS = targets()
LAYOUT = {}       # class -> {name: Ctl} after layout
NATURAL = {}      # class -> its own size

def base_geometry(cls):
    """Controls the base classes already create and place: name -> (parent, x, y, w, h)."""
    geo, root, moved = {}, None, {}
    b = base_of(cls)
    while b and b not in ('UserControl', 'Form', 'Control', 'Panel'):
        if b in LAYOUT:
            for n, c in LAYOUT[b].items():
                if n != '$this' and c.box and n not in geo:
                    geo[n] = (c.parent, ) + tuple(c.box)
            root = root or LAYOUT[b]['$this'].box[2:]
        elif b in ASSUMED:
            for n, v in ASSUMED[b].items():
                if n == '$this':
                    root = root or v
                elif n not in geo:
                    geo[n] = v
        else:
            for p in class_files(b):
                ctl = parse(method_body(FILES[p]))
                me = ctl['$this']
                size = size_of(me.code.get('ClientSize')) or size_of(me.code.get('Size'))
                root = root or size
                boxes = {'$this': (0, 0) + size} if size else {}
                adds = re.findall(r'(?:this\.)?([\w.]*?)\.?Controls\.Add\(\s*(?:this\.)?(\w+)', strip_comments(method_body(FILES[p])))
                parents = []
                for par, _ in adds:
                    par = (par[5:] if par.startswith('this.') else par) or '$this'
                    if par not in parents:
                        parents.append(par)
                for par in parents:
                    if par not in boxes:
                        pc = ctl.get(par)
                        sz = pc and size_of(pc.code.get('Size'))
                        if not sz:
                            continue
                        boxes[par] = (0, 0) + sz
                    pw, ph = boxes[par][2:]
                    pad = re.findall(r'-?\d+', ctl[par].code.get('Padding', '')) if par in ctl else []
                    pad = [int(x) for x in pad] if len(pad) == 4 else [int(pad[0])] * 4 if len(pad) == 1 else [0] * 4
                    x0, y0, x1, y1 = pad[0], pad[1], pw - pad[2], ph - pad[3]
                    kids = [n for q, n in adds if ((q[5:] if q.startswith('this.') else q) or '$this') == par]
                    for n in reversed(kids):                 # docking runs from the last added
                        c = ctl.get(n)
                        if not c:
                            continue
                        sz, pt = size_of(c.code.get('Size')), point_of(c.code.get('Location'))
                        dock = (c.code.get('Dock') or '').split('.')[-1]
                        w, h = sz or (x1 - x0, y1 - y0)
                        if dock == 'Fill':
                            bx = (x0, y0, x1 - x0, y1 - y0)
                        elif dock == 'Right':
                            bx = (x1 - w, y0, w, y1 - y0); x1 -= w
                        elif dock == 'Left':
                            bx = (x0, y0, w, y1 - y0); x0 += w
                        elif dock == 'Top':
                            bx = (x0, y0, x1 - x0, h); y0 += h
                        elif dock == 'Bottom':
                            bx = (x0, y1 - h, x1 - x0, h); y1 -= h
                        elif sz:
                            bx = (pt or (0, 0)) + sz
                        else:
                            continue
                        boxes[n] = bx
                        if n not in geo:
                            geo[n] = (par,) + bx
                # a nearer base may move a control that a farther one made
                for n, raw in re.findall(R + ID + r'\.Location\s*=\s*([^;]+);', strip_comments(method_body(FILES[p]))):
                    if n not in ctl or not ctl[n].created:
                        moved.setdefault(n, point_of(raw))
        b = base_of(b)
    for n, pt in moved.items():
        if n in geo:
            geo[n] = (geo[n][0],) + pt + geo[n][3:]
    return geo, root

def base_fills(cls, name):
    """The base classes' code docks the control to fill its parent."""
    b = base_of(cls)
    while b and b not in ('UserControl', 'Form'):
        if any(re.search(r'(?<![\w.])(?:this\.)?' + name + r'\.Dock\s*=\s*[\w.]*Fill\b', method_body(FILES[p])) for p in class_files(b)):
            return True
        b = base_of(b)
    return False

def unplace(ctl, name):
    """Forgets what laying out gave the controls inside this one, to lay them out again."""
    for c in ctl.values():
        if c.parent == name and not c.inherited:
            c.dock, c.padding, c.autoscroll = None, None, False
            unplace(ctl, c.name)

def code_fixed(cls):
    """The base classes' own code places controls and sizes the view (it is not grown)."""
    b = base_of(cls)
    while b and b not in ('UserControl', 'Form'):
        if b in LAYOUT or b in ASSUMED:
            return False
        for p in class_files(b):
            if re.search(r'(?<![\w.])(?:this\.)?(Client)?Size\s*=\s*new', method_body(FILES[p])) and 'Controls.Add' in method_body(FILES[p]):
                return True
        b = base_of(b)
    return False

def generated_base(cls):
    b = base_of(cls)
    while b:
        if b in LAYOUT or b in ASSUMED:
            return True
        b = base_of(b)
    return False

def is_form(cls):
    b = cls
    while b:
        if b in ('Form', 'CfmBaseForm'):
            return True
        if b == 'UserControl':
            return False
        b = base_of(b)
    return False

def layout(cls, path):
    body = method_body(FILES[path])
    b, bodies = base_of(cls), ''
    while b and b not in ('UserControl', 'Form', 'Control', 'Panel'):
        bodies = ''.join(method_body(FILES[p]) for p in class_files(b)) + bodies
        b = base_of(b)
    BASE_CTL[0] = parse(bodies)
    ctl = parse(body)
    geo, root_size = base_geometry(cls)
    for n, c in ctl.items():
        if n == '$this':
            continue
        if not c.created:
            c.inherited = True
            if n in geo:
                p, x, y, w, h = geo[n]
                c.parent = c.parent or p
                c.box = (x, y, w, h)
    # containers of the base that hold new controls get their place and size from the base
    for n, v in geo.items():
        if n not in ctl and any(c.parent == n for c in ctl.values()):
            c = ctl.setdefault(n, Ctl(n)); c.inherited = True; c.parent = v[0]; c.box = v[1:]
    for n, v in geo.items():
        if n not in ctl and any(c.parent == n for c in ctl.values() if c.inherited):
            c = ctl.setdefault(n, Ctl(n)); c.inherited = True; c.parent = v[0]; c.box = v[1:]
    for c in ctl.values():
        kids = [x for x in ctl.values() if x.parent == c.name]
        if (len(kids) >= 4 or c.name in COLUMN_PANELS) and kind(c) == 'panel' and all(kind(x) == 'button' for x in kids):
            MENU[id(c)] = True
    CAP[0] = FLOW_CAP.get(cls, 700)
    code = ''.join(FILES[p] for p in class_files(cls))
    for c in ctl.values():
        c.in_side_bar = c.parent in ctl and ctl[c.parent].type == 'CfmSideBar'
        # a label that the code fills with messages holds the longest of them (outside a table, whose
        # column gives the room)
        said = ' '.join(re.findall(r'\b' + c.name + r'\.Text\s*=(?!=)\s*([^;]+)', code)) if kind(ctl.get(c.parent, c)) != 'table' else ''
        c.said = max([len(RESOURCES.get(r, '')) for r in re.findall(r'Resources\.(\w+)', said)] + [45 * bool(re.search(MESSAGE, said))])
    for c in ctl.values():
        # a created object that is neither applied, added nor a parent is no control of the view
        if c.created and not c.key and c.parent is None and not any(x.parent == c.name for x in ctl.values()) and kind(c) != 'imagelist':
            c.type = 'Component'
        # a control the code adds only later (not in InitializeComponent) gets a size, no place
        if c.parent is None and c.name != '$this' and c.created and kind(c) not in ('imagelist', 'column', 'component'):
            c.orphan = True
    texts = {}
    for c in ctl.values():
        if c.key and not c.inherited and (kind(c) in SHOWS_TEXT or c.type in PAGES and False) and 'Text' not in c.code:
            texts[c.name] = text_for(cls, ctl, c)
        if c.type in ('GroupBox', 'TabPage') and c.key and not c.inherited and 'Text' not in c.code:
            texts[c.name] = text_for(cls, ctl, c)
        if c.key and c.inherited and c.name in ('headerLabel', 'okOrCancelButton') or re.match(r'btnMenu\d$', c.name) and c.key:
            texts[c.name] = text_for(cls, ctl, c)
        if kind(c) == 'column' and c.key and 'Text' not in c.code:
            texts[c.name] = text_for(cls, ctl, c)
    texts['$this'] = class_words(cls)
    # a label the code fills at run time goes after the label named like it (its caption)
    for c in ctl.values():
        nxt = [x for x in ctl.values() if x.parent == c.parent and x.order == c.order + 1 and kind(x) == 'label']
        if kind(c) == 'label' and nxt and texts.get(c.name) == texts.get(nxt[0].name) and re.search(r'\b' + c.name + r'\.Text\s*=', code):
            c.order, nxt[0].order = nxt[0].order, c.order
    # a numbered label that reads like a named caption beside it names nothing of its own: a hint, no name
    for c in ctl.values():
        if kind(c) == 'label' and GENERIC.match(c.key or c.name) and any(x.parent == c.parent and kind(x) == 'label' and not GENERIC.match(x.key or x.name)
                and texts.get(x.name) == texts.get(c.name) and not re.search(r'\b' + x.name + r'\.Text\s*=', code) for x in ctl.values()):
            texts[c.name] = ''
    # a label named like a box (or like the first words of its name) goes right before that box
    for c in ctl.values():
        w = words(c.key or c.name).lower() + ' '
        boxes = [x for x in ctl.values() if x.parent == c.parent and kind(x) in ('input', 'button', 'check') and (words(x.name).lower() + ' ').startswith(w)]
        if kind(c) == 'label' and boxes and kind(ctl.get(c.parent, c)) != 'table':
            c.order = min(boxes, key=lambda x: (words(x.name).lower() + ' ' != w, x.order)).order - 0.5
    root = ctl['$this']
    own = size_of(root.code.get('ClientSize')) or size_of(root.code.get('Size'))
    placed = any(c.inherited and c.box for c in ctl.values())
    if own or (root_size and placed):
        w, h = own or root_size
        root.fixed = True
    elif root_size and not code_fixed(cls) and generated_base(cls):
        w, h = root_size
        root.fixed = True
    else:
        w, h = ROOT_SIZE.get(cls) or natural(ctl, root, texts)
        w, h = max(w, 120), max(h, 40)
        root.fixed = False
    root.box = (0, 0, w, h)
    place(ctl, root, w, h, texts)
    if not own:
        # a root that only takes its size from a base grows to hold what this class adds; what it
        # adds below the base's own controls docks to the bottom
        fresh = [c for c in ctl.values() if c.parent == '$this' and not c.inherited and c.box and kind(c) not in ('component', 'imagelist', 'column')]
        bottom = max([c.box[1] + c.box[3] + PAD for c in fresh] + [h])
        if bottom > h:
            for c in fresh:
                if c.box[1] >= h and kind(c) not in SMALL:
                    c.dock = 'Bottom'
                    nh = natural(ctl, c, texts)[1]
                    c.box = (c.box[0], c.box[1], c.box[2], nh)
                    place(ctl, c, c.box[2], nh, texts)
                    bottom = max(bottom, c.box[1] + nh + PAD)
            if root.key:
                root.box = (0, 0, w, bottom)
                root.fixed = False
            else:
                # nothing applies to the view itself: it keeps its base's size, what docks to the
                # bottom takes the foot of the base's panel that fills it, and that panel keeps what
                # it holds above through a bottom Padding
                docked = [c for c in fresh if c.dock == 'Bottom']
                low = sum(c.box[3] for c in docked)
                for c in docked:
                    c.box = (c.box[0], h - low, c.box[2], c.box[3])
                for c in ctl.values():
                    if c.inherited and c.key and c.parent == '$this' and base_fills(cls, c.name) and \
                            any(x.parent == c.name for x in ctl.values()):
                        unplace(ctl, c.name)
                        place(ctl, c, c.box[2], c.box[3] - low, texts)
                        p = getattr(c, 'padding', None) or (0, 0, 0, 0)
                        c.padding = p[:3] + (p[3] + low,)
    for c in ctl.values():
        if getattr(c, 'orphan', False) and c.key:
            c.box = (0, 0) + natural_leaf(c, texts.get(c.name))
            c.sizeonly = True
    root.texts = texts
    NATURAL[cls] = (w, h)
    LAYOUT[cls] = ctl
    return ctl

# ---------------------------------------------------------------- writing

HEAD = '''<?xml version="1.0" encoding="utf-8"?>
<root>
  <resheader name="resmimetype"><value>text/microsoft-resx</value></resheader>
  <resheader name="version"><value>2.0</value></resheader>
  <resheader name="reader"><value>System.Resources.ResXResourceReader, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value></resheader>
  <resheader name="writer"><value>System.Resources.ResXResourceWriter, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value></resheader>
  <assembly alias="System.Drawing" name="System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" />
  <assembly alias="System.Windows.Forms" name="System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" />
'''
SWF = b'System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089'

def lp(b):
    """A BinaryFormatter length-prefixed string."""
    n, out = len(b), bytearray()
    while True:
        c, n = n & 0x7f, n >> 7
        out.append(c | 0x80 if n else c)
        if not n:
            return bytes(out) + b

def bf_object(cls, member, type_code, value_record):
    """One serializable WinForms object with one member, in BinaryFormatter form."""
    out = b'\x00' + struct.pack('<iiii', 1, -1, 1, 0) + b'\x0c' + struct.pack('<i', 2) + lp(SWF)
    out += b'\x05' + struct.pack('<i', 1) + lp(cls) + struct.pack('<i', 1) + lp(member) + type_code + struct.pack('<i', 2)
    return base64.b64encode(out + value_record + b'\x0b').decode()

def image_stream(count, side=16):
    """An ImageListStreamer of count blank images: 'MSFt' + run-length coded ILHEAD and bitmap."""
    cols = 4
    rows = (count + cols - 1) // cols
    w, h = cols * side, rows * side
    pix = b'\0' * (w * h * 4)
    bmp = b'BM' + struct.pack('<IHHI', 54, 0, 0, 54) + struct.pack('<IiiHHIIiiII', 40, w, h, 1, 32, 0, len(pix), 0, 0, 0, 0) + pix
    head = struct.pack('<HHHHHHHIH4h', 0x4c49, 0x101, count, count, 4, side, side, 0xffffffff, 0x20, -1, -1, -1, -1)
    raw, rle, i = head + bmp, bytearray(b'MSFt'), 0
    while i < len(raw):
        n = 1
        while i + n < len(raw) and raw[i + n] == raw[i] and n < 255:
            n += 1
        rle += bytes([n, raw[i]])
        i += n
    data = bytes(rle)
    rec = b'\x09' + struct.pack('<i', 3) + b'\x0f' + struct.pack('<ii', 3, len(data)) + b'\x02' + data
    return bf_object(b'System.Windows.Forms.ImageListStreamer', b'Data', b'\x07\x02', rec)

def table_settings(c):
    # the cells come from the code (Controls.Add(control, column, row)); only the styles are here
    xml = '<?xml version="1.0" encoding="utf-16"?><TableLayoutSettings><Controls />'
    xml += '<Columns Styles="%s" /><Rows Styles="%s" /></TableLayoutSettings>' % c.styles
    rec = b'\x06' + struct.pack('<i', 3) + lp(xml.encode('utf-8'))
    return bf_object(b'System.Windows.Forms.TableLayoutSettings', b'SerializedString', b'\x01', rec)

def data(name, value, typ=None):
    if typ is None:
        return '  <data name="%s" xml:space="preserve"><value>%s</value></data>\n' % (escape(name), escape(value))
    if typ == 'binary':
        return '  <data name="%s" mimetype="application/x-microsoft.net.object.binary.base64"><value>%s</value></data>\n' % (escape(name), value)
    return '  <data name="%s" type="%s"><value>%s</value></data>\n' % (escape(name), typ, escape(value))

POINT, SIZE, DOCK = 'System.Drawing.Point, System.Drawing', 'System.Drawing.Size, System.Drawing', 'System.Windows.Forms.DockStyle, System.Windows.Forms'
INT = 'System.Int32, mscorlib'

ITEMS = {'impedanceWarningDelay': [str(i) for i in range(11)], 'exportFormat': ['CFM format', 'Open format']}

def resx(cls, ctl):
    out = [HEAD]
    texts = ctl['$this'].texts
    for c in sorted(ctl.values(), key=lambda c: (c.name != '$this', c.order, c.name)):
        if not c.key and not c.items and not c.images:
            continue
        k = c.key or c.name
        if kind(c) == 'imagelist':
            if c.images:
                out.append(data(k + '.ImageStream', image_stream(c.images), 'binary'))
            continue
        if kind(c) == 'column':
            if k in texts:
                out.append(data(k + '.Text', texts[k]))
            out.append(data(k + '.Width', '160', INT))
            continue
        for i, it in enumerate(c.items):
            vals = ITEMS.get(c.name) or [words(c.name) + ' %d' % (j + 1) for j in range(len(c.items))]
            out.append(data(k + '.' + it, vals[i] if i < len(vals) else it))
        if c.name == '$this':
            if not ctl['$this'].fixed:
                w, h = c.box[2:]
                out.append(data('$this.ClientSize' if is_form(cls) else '$this.Size', '%d, %d' % (w, h), SIZE))
            if is_form(cls) and 'Text' not in c.code:
                out.append(data('$this.Text', texts['$this']))
            if getattr(c, 'padding', None):
                out.append(data('$this.Padding', '%d, %d, %d, %d' % c.padding, 'System.Windows.Forms.Padding, System.Windows.Forms'))
            continue
        if not c.inherited and c.box and 'Dock' not in c.code:
            if c.dock:
                out.append(data(k + '.Dock', c.dock, DOCK))
            if 'Location' not in c.code and not getattr(c, 'sizeonly', False):
                out.append(data(k + '.Location', '%d, %d' % c.box[:2], POINT))
            if 'Size' not in c.code:
                out.append(data(k + '.Size', '%d, %d' % c.box[2:], SIZE))
        if not c.inherited and getattr(c, 'styles', None):
            out.append(data(k + '.ColumnCount', str(len(c.styles[0].split(',')) // 2), INT))
            out.append(data(k + '.RowCount', str(len(c.styles[1].split(',')) // 2), INT))
            out.append(data(k + '.LayoutSettings', table_settings(c), 'binary'))
        if multiline(c) and c.key:
            out.append(data(k + '.Multiline', 'True', 'System.Boolean, mscorlib'))
            out.append(data(k + '.ScrollBars', 'Both', 'System.Windows.Forms.ScrollBars, System.Windows.Forms'))
        if getattr(c, 'padding', None) and (c.key or c.name == '$this'):
            out.append(data((c.key or '$this') + '.Padding', '%d, %d, %d, %d' % c.padding, 'System.Windows.Forms.Padding, System.Windows.Forms'))
        if re.match(r'\w+\.Panel[12]$', c.parent or '') and c.key and 'Dock' not in c.code:
            out.append(data(k + '.Dock', 'Fill', DOCK))    # a split container's pane holds one control
        if c.type == 'SplitContainer' and c.key and 'Orientation' not in c.code:
            # the list of studies sets its splitter from its height: the info pane lies below the list
            out.append(data(k + '.Orientation', 'Horizontal', 'System.Windows.Forms.Orientation, System.Windows.Forms'))
        if getattr(c, 'autoscroll', False) and c.key:
            out.append(data(k + '.AutoScroll', 'True', 'System.Boolean, mscorlib'))
        if c.name in texts and 'Text' not in c.code:
            out.append(data(k + '.Text', texts[c.name]))
    out.append('</root>\n')
    return ''.join(out)

def resx_path(cls, path):
    d = os.path.dirname(path)
    cs = os.path.join(d, cls + '.cs')
    if cs in FILES and re.search(r'\bclass\s+(\w+)', strip_comments(FILES[cs])).group(1) == cls:
        return os.path.join(d, cls + '.resx')
    stem = re.sub(r'(\.[Dd]esigner)?\.cs$', '', os.path.basename(path))
    return os.path.join(d, stem + '.resx')

# ---------------------------------------------------------------- checks

def check(cls, ctl):
    """Every placed control lies inside its parent, and siblings that aren't docked don't overlap."""
    bad = []
    for p in set(c.parent for c in ctl.values() if c.parent):
        pc = ctl.get(p)
        if not pc or not pc.box or getattr(pc, 'autoscroll', False):
            continue
        kids = [c for c in children(ctl, p) if c.box and not c.inherited and not getattr(c, 'sizeonly', False)]
        for c in kids:
            x, y, w, h = c.box
            if x < 0 or y < 0 or x + w > pc.box[2] + 1 or y + h > pc.box[3] + 1:
                bad.append('%s: %s %s outside %s %s' % (cls, c.name, c.box, p, pc.box[2:]))
        if kind(pc) == 'pages':
            continue
        for i, a in enumerate(kids):
            for b in kids[i + 1:]:
                ax, ay, aw, ah = a.box
                bx, by, bw, bh = b.box
                if ax < bx + bw and bx < ax + aw and ay < by + bh and by < ay + ah:
                    bad.append('%s: %s overlaps %s' % (cls, a.name, b.name))
    return bad

def order():
    """Classes whose controls appear in others, and bases, first."""
    names = [c for c, _ in TARGETS]
    deps = {}
    for cls, path in TARGETS:
        ctl = parse(method_body(FILES[path]))
        deps[cls] = {c.type for c in ctl.values() if c.type in names} | {b for b in [base_of(cls)] if b in names}
        b = base_of(cls)
        while b:
            if b in names:
                deps[cls].add(b)
            b = base_of(b)
    done, out = set(), []
    def visit(c, stack=()):
        if c in done or c in stack:
            return
        for d in deps[c]:
            visit(d, stack + (c,))
        done.add(c); out.append(c)
    for c in names:
        visit(c)
    paths = dict(TARGETS)
    return [(c, paths[c]) for c in out]

def main():
    problems = []
    for cls, path in order():
        ctl = layout(cls, path)
        NATURAL[cls] = ctl['$this'].box[2:]
        problems += check(cls, ctl)
        text = resx(cls, ctl)
        target = resx_path(cls, path)
        if '--check' not in sys.argv and cls not in HAND_EDITED:
            with open(target, 'w') as f:
                f.write(text)
    for p in problems:
        print('layout:', p)
    return 1 if problems and '--check' in sys.argv else 0

if __name__ == '__main__':
    sys.exit(main())


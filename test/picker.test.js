const test = require('node:test');
const assert = require('node:assert');
const { chromium } = require('playwright-core');

let browser;
test.before(async () => { browser = await chromium.launch({ executablePath: '/usr/bin/chromium', args: ['--no-sandbox'] }); });
test.after(() => browser.close());

async function open(path, responses = []) {
    const page = await browser.newPage();
    page.on('response', response => responses.push(response.status() + ' ' + response.headers()['content-type']));
    await page.goto('http://127.0.0.1:8080/' + path);
    return page;
}
const lists = page => page.$$eval('.extendedListBoxContainer select', all => all.map(list => [...list.options].map(option => option.text)));
const click = (page, index) => page.locator('.extendedListBoxContainer img').nth(index).click();

test('the example page gets the behavior, the default stylesheet first in its head and its resources', async () => {
    const responses = [];
    const page = await open('Default.aspx', responses);
    assert.deepStrictEqual(await page.evaluate(() => {
        const behavior = Sys.UI.Behavior.getBehaviorsByType($get('Colors'), QualeNex.ExtendedListBox.ListBoxExtenderBehavior)[0];
        return [behavior.get_containerCssClass(), behavior.get_catalogValuesLabel(), behavior.get_selectedValuesLabel(), document.head.firstElementChild.rel];
    }), ['extendedListBoxContainer', 'Available values', 'Selected values', 'stylesheet']);
    assert.deepStrictEqual(responses.sort(), ['200 application/x-javascript', '200 application/x-javascript', '200 image/png', '200 image/png',
        '200 image/png', '200 image/png', '200 text/css', '200 text/html', '200 text/javascript', '200 text/javascript']);
});

test('the picker moves highlighted items, a postback receives the selected list and shows it again', async () => {
    const page = await open('Default.aspx');
    assert.ok(await page.isHidden('#Colors'));
    assert.deepStrictEqual(await page.locator('.extendedListBoxContainer > div > div').allTextContents(), ['Available values', 'Selected values']);
    assert.deepStrictEqual(await lists(page), [['Red', 'Green', 'Blue'], []]);
    await page.locator('.extendedListBoxContainer select').first().selectOption(['Red', 'Blue']);
    await click(page, 0);
    await page.locator('.extendedListBoxContainer select').last().selectOption(['Red']);
    await click(page, 1);
    // Nothing is highlighted now, so these clicks change nothing.
    await click(page, 0);
    await click(page, 1);
    assert.deepStrictEqual(await lists(page), [['Red', 'Green'], ['Blue']]);
    await page.click('#Submit');
    assert.strictEqual(await page.textContent('#received'), 'Blue');
    assert.deepStrictEqual(await lists(page), [['Red', 'Green'], ['Blue']]);
});

test('the "all" images move every item', async () => {
    const page = await open('Default.aspx');
    await click(page, 2);
    assert.deepStrictEqual(await lists(page), [[], ['Red', 'Green', 'Blue']]);
    await click(page, 3);
    assert.deepStrictEqual(await lists(page), [['Red', 'Green', 'Blue'], []]);
});

test('without a head the stylesheet tops the page, another class links none, a set URL is resolved', async () => {
    const page = await open('test/Branches.aspx');
    assert.match(await (await page.request.get(page.url())).text(), /^<link rel='stylesheet'/);
    assert.strictEqual(await page.locator('link').count(), 1);
    assert.strictEqual(await page.locator('.pagePicker img').count(), 4);
    assert.strictEqual(await page.getAttribute('.extendedListBoxContainer img', 'src'), 'Images/Right.png');
});

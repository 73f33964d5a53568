// 地区、行业下拉框：由管理员生成的 Area.js / TradeClass.js 填充，并选中隐藏域 <id>Bak 中保存的值
function bakValue(id) { var e = document.getElementById(id + 'Bak'); return e ? e.value : ''; }
function pickArea(p, c) { if (typeof province != 'function') return; province(bakValue(p), p); cityName(bakValue(p), bakValue(c), c); }
function pickTrade() { if (typeof tradeFun != 'function') return; tradeFun(bakValue('tradeClass')); tradeSecFun(bakValue('tradeClass'), bakValue('tradeClassSec')); }
